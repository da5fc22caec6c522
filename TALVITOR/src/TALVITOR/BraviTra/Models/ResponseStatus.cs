/*
 * Single-field reply object. WsClientHelper.CheckResponseStatus deserializes replies into it, and
 * the helpers build one with STATUS_INVALID_INPUT_DATA locally when their argument is null or
 * empty.
 */
namespace TALVITOR.BraviTra.Models
{
    public class ResponseStatus
    {
        public const string STATUS_NOT_FOUND = "Not Found";
        public const string STATUS_OK = "OK";
        public const string STATUS_SAME_ID = "Same Id";
        public const string STATUS_QUEUE_FULL = "Queue full";
        public const string STATUS_MALFORMED_JOB = "Malformed job";
        public const string STATUS_INT_SRV_ERR = "Internal Server Error";
        public const string STATUS_INVALID_INPUT_DATA = "Invalid input data!";

        public string Status { get; set; }
   }
}
