/*
 * Single job identifier that DeleteJobs posts as an array and GetJobsList reads back.
 */
namespace TALVITOR.BraviTra.Models
{
    public class JobId
    {
        public string Id { get; set; }
    }
}
