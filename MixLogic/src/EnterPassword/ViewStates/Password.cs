/*
 * Bit flags the password view tests; ShowIncorrectPassword triggers its warning.
 */
namespace MixLogic.EnterPassword.ViewStates
{
    class Password
    {
        public const ulong None = 0;
        public const ulong ShowIncorrectPassword = 1;
    }
}
