/*
 * Holds a web API status reply; Status can be compared with the STATUS_OK and STATUS_ERR
 * constants.
 */
namespace MixLogic.WebApi
{
    public class ResponseStatus
    {
        public const string STATUS_OK = "OK";
        public const string STATUS_ERR = "Error";
        public string Invalid_Grant { get; set; }
        public string Status { get; set; }
        public string Results { get; set; }
        public string Error_Message { get; set; }
    }
}
