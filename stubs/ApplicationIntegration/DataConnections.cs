// Stands in for the hub's finder of SQL Server connections. There is no SQL Server here: it finds
// none, so the callers choose their SQLite layers.
namespace ApplicationIntegration.DataConnections
{
    public static class DBPsuedoNames
    {
        public enum DatabaseName { SQLiteUser, MxUser, APPLICATION, HWX, MIXLOGICSERVER }
    }

    public static class ConnectionFinder
    {
        public static string CustomerGuid = string.Empty;

        public static string Find(DBPsuedoNames.DatabaseName database)
        {
            return string.Empty;
        }
    }
}
