/*
 * Action id the password view raises when Login is pressed.
 */
namespace MixLogic.EnterPassword.Actions
{
    class Password
    {
        public const int Login = 1;
    }
}
