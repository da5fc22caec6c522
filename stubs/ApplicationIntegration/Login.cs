// Stands in for the hub's login registry: MixLogic tells the host whether a password is asked at login.
namespace ApplicationIntegration.Login
{
    public static class Delegates
    {
        public delegate bool RequirePasswordAtLogin();
    }

    public static class Requests
    {
        public static Delegates.RequirePasswordAtLogin RequirePasswordAtLogin;
    }
}
