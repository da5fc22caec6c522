/*
 * Holds one AccountSettings reference, set by the constructor.
 */
namespace MixLogic.Reports.ao
{
    class Account
    {
        public AccountSettings Settings { get; set; }

        public Account(AccountSettings Settings)
        {
            this.Settings = Settings;
        }
    }
}
