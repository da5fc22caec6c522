/*
 * Sends form and JSON posts to one service root, blocking on each HttpClient task through Result.
 * Login must run before CallPostApi so that TokenKey holds the bearer token the posts carry.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace MixLogic.WebApi
{
    /// <summary>
    /// Talks to the contact web service at baseUrl: Login gets a bearer token (shape in Token.cs),
    /// CallPostApi posts JSON with it. Both return the response body.
    /// </summary>
    public class WebApiHelper
    {
        readonly string baseUrl;

        public string TokenKey { get; private set; }

        public WebApiHelper(string baseUrl)
        {
            this.baseUrl = baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/";
        }

        public string Login()
        {
            using (HttpClient client = new HttpClient())
            {
                var form = new FormUrlEncodedContent(new Dictionary<string, string> { { "grant_type", "client_credentials" } });
                HttpResponseMessage response = client.PostAsync(new Uri(new Uri(baseUrl), "token"), form).Result;
                string body = response.Content.ReadAsStringAsync().Result;
                if (response.IsSuccessStatusCode)
                {
                    Token token = JsonUtils.ConvertJson2Obj<Token>(body);
                    // TokenKey changes only on a success status; on failure it keeps its earlier
                    // value and the error body is still returned.
                    TokenKey = token == null ? null : token.access_token;
                }
                return body;
            }
        }

        public string CallPostApi(string url, string json)
        {
            using (HttpClient client = new HttpClient())
            {
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", TokenKey);
                // A null json is sent as an empty body. The status code isn't checked, so error
                // bodies come back the same way as successful ones.
                HttpResponseMessage response = client.PostAsync(new Uri(new Uri(baseUrl), url), new StringContent(json ?? "", Encoding.UTF8, "application/json")).Result;
                return response.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
