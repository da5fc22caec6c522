using System.Net.Http;
using System.Text;
using TALVITOR.BraviTra.Models;

namespace TALVITOR.BraviTra.Ws
{
    public class WsClientHelper
    {
        public static string CallGetMethod(string url)
        {
            // We must ignore any kind of certification errors
            // the scale silently upgrades itself, 
            // if we don't ignore this errors we don't know when the upgrade will happen.
            // The SSL/TLS certificate on the scale is signed by an internal 
            // authority which is not trusted by our OS.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return true; };
            using (var httpClient = new HttpClient())
            {
                var response = httpClient.GetAsync(url).Result;
                return JsonUtils.FormatJson(response.Content.ReadAsStringAsync().Result);
            }
        }

        public static string CallPostMethod(string url, string json)
        {
            // We must ignore any kind of certification errors,
            // the scale silently upgrades itself, 
            // if we don't ignore this errors we don't know when the upgrade will happen.
            // The SSL/TLS certificate on the scale is signed by an internal 
            // authority which is not trusted by our OS.
            System.Net.ServicePointManager.ServerCertificateValidationCallback += (sender, cert, chain, sslPolicyErrors) => { return true; };
            using (var httpClient = new HttpClient())
            {
                var httpContent = new StringContent(json, Encoding.UTF8, "application/json");
                var response = httpClient.PostAsync(url, httpContent).Result;
                return JsonUtils.FormatJson(response.Content.ReadAsStringAsync().Result);
            }
        }

        public static ResponseStatus CheckResponseStatus(string json)
        {
            if (string.IsNullOrEmpty(json))
                return null;

            try
            {
                return (ResponseStatus)JsonUtils.ConvertJson2Obj(json, typeof(ResponseStatus));
            }
            catch
            {
                return null;
            }
        }

    }
}
