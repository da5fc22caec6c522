/*
 * Target type for DeviceStatusHelper.GetStatus. A property missing from the reply JSON keeps its
 * default of null or zero.
 */
namespace TALVITOR.BraviTra.Models
{
    public class DeviceStatus
{
        public string ScaleManufacturer { get; set; }
        public string ScaleModel { get; set; }
        public string ScaleSn { get; set; }
        public string DeviceId { get; set; }
        public string SwVers { get; set; }
        public int Queued { get; set; }
        public int Results { get; set; }
    }
}
