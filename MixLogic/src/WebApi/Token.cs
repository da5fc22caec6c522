/*
 * Holds a token reply from the web API; Json.NET maps the dotted ".issued" and ".expires" keys,
 * which are not valid C# names, onto issued and expires.
 */
using Newtonsoft.Json;

namespace MixLogic.WebApi
{
    public class Token
    {
        public string access_token { get; set; }
        public string token_type { get; set; }
        public int expires_in { get; set; }
        public string userName { get; set; }
        [JsonProperty(".issued")]
        public string issued { get; set; }
        [JsonProperty(".expires")]
        public string expires { get; set; }
    }
}
