/*
 * Holds the base address that each helper puts in front of an endpoint name. A null or empty
 * address falls back to DEFAULT_SCALE_URL, and because names are appended directly, a custom
 * address needs its trailing slash.
 */
namespace TALVITOR.BraviTra.Ws
{
    public class BaseHelper
    {
        public const string DEFAULT_SCALE_URL = "http://172.16.1.16/";
        public string ScaleUrl { get; set; }

        public BaseHelper()
        {
            ScaleUrl = DEFAULT_SCALE_URL;
        }

        public BaseHelper(string scaleUrl)
        {
            if (string.IsNullOrEmpty(scaleUrl))
                ScaleUrl = DEFAULT_SCALE_URL;
            else
                ScaleUrl = scaleUrl;
        }
    }
}
