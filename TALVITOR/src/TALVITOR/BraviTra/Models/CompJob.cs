/*
 * Component line of a job, serialized inside the Comp lists of Recipe and ReducedJob.
 */
namespace TALVITOR.BraviTra.Models
{
    public class CompJob
    {
        public string C { get; set; }
        public string D { get; set; }
        public decimal W { get; set; }
        public decimal T { get; set; }
        public int TPC { get; set; }
    }
}
