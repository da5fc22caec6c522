// Stand-in for the PMA.NET scale's web service that TALVITOR.BraviTra calls (Status, Jobs, DeleteJob, Results,
// DeleteResult), served on 127.0.0.1. Jobs wait in a queue until POST /Complete {"Id", "Comp":[{"C","W"}], "Stop"}
// pours them (W defaults to the job's target, Stop to now) and turns them into a result with Status 0.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace PMA.NET
{
    public class PmaNetServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        readonly List<JObject> jobs = new List<JObject>();
        readonly List<JObject> results = new List<JObject>();

        public PmaNetServer(int port)
        {
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The address a Scale row's Params names: "127.0.0.1:port".</summary>
        public string Url { get; }

        public static void Main(string[] args)
        {
            using (var server = new PmaNetServer(args.Length > 0 ? int.Parse(args[0]) : 8765))
            {
                Console.WriteLine("PMA.NET stand-in on " + server.Url + " (Enter stops)");
                Console.ReadLine();
            }
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); } catch { return; }
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                JToken answer;
                lock (jobs)
                    answer = Answer(context.Request.HttpMethod, context.Request.Url.AbsolutePath.Trim('/'), body);
                byte[] bytes = Encoding.UTF8.GetBytes(answer.ToString(Newtonsoft.Json.Formatting.None));
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        JToken Answer(string method, string path, string body)
        {
            switch (method + " " + path)
            {
                case "GET Status":
                    return new JObject { ["ScaleManufacturer"] = "Sartorius", ["ScaleModel"] = "PMA.NET", ["ScaleSn"] = "0",
                        ["DeviceId"] = Url, ["SwVers"] = "stand-in", ["Queued"] = jobs.Count, ["Results"] = results.Count };
                case "GET Jobs":
                    return new JArray(jobs.Select(j => new JObject { ["Id"] = j["Id"] }));
                case "GET Results":
                    return new JArray(results);
                case "POST Jobs":
                    JObject job = JObject.Parse(body);
                    if (string.IsNullOrEmpty((string)job["Id"]) || !(job["Comp"] is JArray))
                        return Status("Malformed job");
                    if (jobs.Any(j => (string)j["Id"] == (string)job["Id"]))
                        return Status("Same Id");
                    jobs.Add(job);
                    return Status("OK");
                case "POST DeleteJob":
                    return Status(Remove(jobs, body) ? "OK" : "Not Found");
                case "POST DeleteResult":
                    return Status(Remove(results, body) ? "OK" : "Not Found");
                case "POST Complete":
                    return Status(Complete(JObject.Parse(body)) ? "OK" : "Not Found");
                default:
                    return Status("Not Found");
            }
        }

        static JObject Status(string status) { return new JObject { ["Status"] = status }; }

        static bool Remove(List<JObject> list, string body)
        {
            var ids = JArray.Parse(body).Select(i => (string)i["Id"]).ToList();
            return list.RemoveAll(x => ids.Contains((string)x["Id"])) > 0;
        }

        bool Complete(JObject pour)
        {
            JObject job = jobs.FirstOrDefault(j => (string)j["Id"] == (string)pour["Id"]);
            if (job == null)
                return false;
            jobs.Remove(job);
            var poured = new JArray();
            decimal total = 0;
            foreach (JToken comp in job["Comp"])
            {
                JToken given = pour["Comp"]?.FirstOrDefault(c => (string)c["C"] == (string)comp["C"]);
                decimal grams = given != null ? (decimal)given["W"] : (decimal)comp["W"];
                total += grams;
                poured.Add(new JObject { ["C"] = comp["C"], ["W"] = grams, ["TPC"] = comp["TPC"] ?? 0, ["CC"] = 0 });
            }
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            results.Add(new JObject { ["Id"] = job["Id"], ["JobID"] = job["JobId"], ["ScaleModel"] = "PMA.NET", ["Start"] = now,
                ["TotalWeighed"] = total, ["Status"] = 0, ["Stop"] = (string)pour["Stop"] ?? now, ["Comp"] = poured });
            return true;
        }

        public void Dispose() { listener.Stop(); listener.Close(); }
    }
}
