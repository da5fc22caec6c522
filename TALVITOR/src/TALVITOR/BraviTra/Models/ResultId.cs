/*
 * Single result identifier that DeleteResults posts as an array.
 */
namespace TALVITOR.BraviTra.Models
{
    public class ResultId
    {
        public string Id { get; set; }
    }
}
