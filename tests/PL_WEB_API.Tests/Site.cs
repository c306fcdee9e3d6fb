using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    /// <summary>
    /// The site as it runs: a copy of the web root (Global.asax, Web.config, bin) with LOGO.json as App_Data seed,
    /// served by the xsp4 stand-in on a free loopback port, one site (one in-memory database) for the whole run.
    /// </summary>
    public sealed class Site : IDisposable
    {
        private readonly Process host;
        private readonly string root;
        private readonly HttpClient http = new HttpClient();
        public readonly string Url;

        public Site()
        {
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(repo, "ERP.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            string web = Path.Combine(repo, "006_PLWEBAPI", "web");

            root = Path.Combine(Path.GetTempPath(), "plwebapi-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "App_Data"));
            Directory.CreateDirectory(Path.Combine(root, "bin"));
            File.Copy(Path.Combine(web, "Global.asax"), Path.Combine(root, "Global.asax"));
            File.Copy(Path.Combine(web, "Web.config"), Path.Combine(root, "Web.config"));
            foreach (string f in Directory.GetFiles(Path.Combine(web, "bin")))
                File.Copy(f, Path.Combine(root, "bin", Path.GetFileName(f)));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LOGO.json"), Path.Combine(root, "App_Data", "LOGO.json"));

            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            Url = "http://127.0.0.1:" + port;

            host = Process.Start(new ProcessStartInfo("mono",
                "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "xsp4.exe") + "\" --address 127.0.0.1 --port " + port + " --nonstop")
            {
                WorkingDirectory = root,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            host.OutputDataReceived += (s, e) => { };
            host.ErrorDataReceived += (s, e) => { };
            host.BeginOutputReadLine();
            host.BeginErrorReadLine();
            http.Timeout = TimeSpan.FromSeconds(100);
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (var c = new TcpClient("127.0.0.1", port)) break;
                }
                catch (SocketException) { Thread.Sleep(200); }
            }
        }

        /// <summary>POST /token with grant_type=password the way GALROTRO's HttpOps does; returns the status and the JSON body.</summary>
        public Tuple<HttpStatusCode, JObject> Token(string user, string password)
        {
            var content = new StringContent("grant_type=password&username=" + WebUtility.UrlEncode(user) + "&password=" + WebUtility.UrlEncode(password));
            content.Headers.ContentType = new MediaTypeHeaderValue("application/json");
            var res = http.PostAsync(Url + "/token", content).Result;
            return Tuple.Create(res.StatusCode, JObject.Parse(res.Content.ReadAsStringAsync().Result));
        }

        /// <summary>Form post to /api/{controller}/{action}?firma_donem=&amp;client_id=N with an optional bearer token.</summary>
        public Tuple<HttpStatusCode, JToken> Post(string path, string token, int clientId, params string[] form)
        {
            var pairs = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < form.Length; i += 2)
                pairs.Add(new KeyValuePair<string, string>(form[i], form[i + 1]));
            var req = new HttpRequestMessage(HttpMethod.Post, Url + "/api/" + path + "?firma_donem=&client_id=" + clientId)
            {
                Content = new FormUrlEncodedContent(pairs)
            };
            if (token != null)
                req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            var res = http.SendAsync(req).Result;
            string body = res.Content.ReadAsStringAsync().Result;
            return Tuple.Create(res.StatusCode, body.Length == 0 ? (JToken)JValue.CreateNull() : JToken.Parse(body));
        }

        /// <summary>A token for the seeded field user.</summary>
        public string UserToken()
        {
            return (string)Token("ahmet", "1234").Item2["access_token"];
        }

        public void Dispose()
        {
            try { if (!host.HasExited) host.Kill(); } catch (InvalidOperationException) { }
            host.WaitForExit(5000);
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
