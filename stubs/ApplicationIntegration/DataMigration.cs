// Stands in for the hub's data-migration registry: the status names of the migration file, the
// employee record a migration hands to the host, and the hooks the parts fill.
namespace ApplicationIntegration.DataMigration
{
    public enum MigrationStatus { None, Copy, NoCopy, ExportLocal, ExportInternet, Completed, Unknown }

    public class Employee
    {
        public string FirstName;
        public string LastName;
        public string EmployeeNumber;
        public string Description;
        public string EmployeeType;
        public string Password;
        public string Language;
        public bool PasswordRequired;
        public bool ViewJobCostReport;
        public bool ViewEmployeeReport;
        public bool CreateJobs;
        public bool EditJobs;
        public bool DeleteJobs;
        public bool CreateOrders;
        public bool EditOrders;
        public bool ReceiveOrders;
        public bool DeleteOrders;
        public bool EditSettings;
        public bool CreateUsers;
        public bool EditUsers;
        public bool DeleteUsers;
        public bool ViewMixPrice;
        public bool SkipColorRTS;
    }

    public static class Delegates
    {
        public delegate bool MigrateData(bool startImmediately);
        public delegate void AddEditEmployee(Employee employee);
        public delegate void UpdateAccount();
    }

    public static class Requests
    {
        public static Delegates.MigrateData MigrateData;
        public static Delegates.AddEditEmployee AddEditEmployee;
        public static Delegates.UpdateAccount UpdateAccount;
    }
}
