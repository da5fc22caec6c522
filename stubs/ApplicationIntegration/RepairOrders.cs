// Stands in for the hub's repair-order registry: the host's numbering settings.
namespace ApplicationIntegration.RepairOrders
{
    public interface IRepairOrderSettings
    {
        bool AutomaticallyAssignRepairOrderNumber { get; }
        bool RequireRepairOrderNumber { get; }
        string NextRepairOrderNumber { get; }
        bool AllowUserToOverwriteRepairOrder { get; }
        bool PromptForRepairOrderNumber { get; }
    }

    public class RepairOrderSettings : IRepairOrderSettings
    {
        public bool AutomaticallyAssignRepairOrderNumber { get; set; }
        public bool RequireRepairOrderNumber { get; set; }
        public string NextRepairOrderNumber { get; set; }
        public bool AllowUserToOverwriteRepairOrder { get; set; }
        public bool PromptForRepairOrderNumber { get; set; }
    }

    public delegate IRepairOrderSettings RequestRepairOrderSettings();
    public delegate void RequestIncrementRepairOrderNumber();

    public static class Requests
    {
        public static RequestRepairOrderSettings RepairOrderSettings;
        public static RequestIncrementRepairOrderNumber IncrementRepairOderNumber;
    }
}
