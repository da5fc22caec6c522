// Stands in for the hub's server registry: where the business server is, and the hooks that
// follow its changes.
using ApplicationIntegration.ServerConfigure.Delegates;

namespace ApplicationIntegration.ServerConfigure
{
    public class ServerInformation
    {
        public string ServerName_or_IPAddress { get; set; }
        public int PortNumber { get; set; }
    }

    public static class Requests
    {
        public static GetServerInformation GetServerInformation;
        public static SetServerInformation SetServerInformation;
        public static CloseDatabaseConnections CloseDatabaseConnection;
    }
}

namespace ApplicationIntegration.ServerConfigure.Delegates
{
    public delegate ServerInformation GetServerInformation();
    public delegate void SetServerInformation(ServerInformation serverInformation);
    public delegate void CloseDatabaseConnections();
}
