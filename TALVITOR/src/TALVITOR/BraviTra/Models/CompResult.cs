/*
 * Component entry in a Result's Comp list, filled when result JSON is deserialized.
 */
namespace TALVITOR.BraviTra.Models
{
    public class CompResult
    {
        public string C { get; set; }
        public decimal W { get; set; }
        public int TPC { get; set; }
        public decimal CC { get; set; }
    }
}
