using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    /// <summary>
    /// The site as it runs: a copy of the web root (Global.asax, Web.config, pages, bin) with LOGO.json as App_Data seed,
    /// served by the xsp4 stand-in on a free loopback port, one site (one in-memory database) for the whole run.
    /// </summary>
    public class Site : IDisposable
    {
        private readonly List<Process> surecler = new List<Process>();
        /// <summary>
        /// bin is the test output directory; it holds LOGO.json and the programs started by Baslat.
        /// </summary>
        protected readonly string root, bin = AppDomain.CurrentDomain.BaseDirectory;
        private readonly HttpClient http = new HttpClient();
        public readonly string Url = "http://127.0.0.1:" + BosPort();
        /// <summary>The SMS / cloud list / rate file stand-in (stubs/SmsCloudRates) and the log where it writes what it gets.</summary>
        public readonly string Sunucular = "http://127.0.0.1:" + BosPort();
        public string SunucuGunlugu { get { return Path.Combine(root, "messages.log"); } }

        public Site()
        {
            string repo = bin;
            // Walks up from the output directory to the folder holding ERP.sln; the web root is
            // found relative to it.
            while (!File.Exists(Path.Combine(repo, "ERP.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            // Each Site gets a fresh temp directory, so the seed, database and message log start
            // clean.
            root = Path.Combine(Path.GetTempPath(), "plwebapi-" + Guid.NewGuid().ToString("N"));
            Kopyala(Path.Combine(repo, "006_PLWEBAPI", "web"), root);
            Directory.CreateDirectory(Path.Combine(root, "App_Data"));
            File.WriteAllText(Path.Combine(root, "App_Data", "LOGO.json"), Seed(JObject.Parse(File.ReadAllText(Path.Combine(bin, "LOGO.json")))).ToString());
            string config = Path.Combine(root, "Web.config");
            File.WriteAllText(config, File.ReadAllText(config).Replace("http://127.0.0.1:8097", Sunucular));
            // The SMS/rates server starts first so it is listening before the site can call it.
            Baslat("SmsCloudRates.exe", "--port " + new Uri(Sunucular).Port + " --log \"" + SunucuGunlugu + "\"");
            Baslat("xsp4.exe", "--address 127.0.0.1 --port " + new Uri(Url).Port + " --nonstop");
            http.Timeout = TimeSpan.FromSeconds(100);
        }

        /// <summary>The App_Data seed (LOGO.json) a site starts from; a derived site adds its rows here.</summary>
        protected virtual JObject Seed(JObject seed)
        {
            return seed;
        }

        /// <summary>Starts a program of the test's bin under mono in the web root and waits for its port.</summary>
        protected void Baslat(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(bin, exe) + "\" " + args)
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            // Both streams are read and discarded so redirected pipes can't fill up and stall the
            // child.
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            surecler.Add(p);
            // The port is parsed from args, so args must contain "--port N".
            int port = int.Parse(Regex.Match(args, "--port (\\d+)").Groups[1].Value);
            // Up to 100 tries 200 ms apart, about 20 s. If the port never opens, this returns
            // anyway and the first request fails.
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(200); }
            }
        }

        protected static int BosPort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void Kopyala(string kaynak, string hedef)
        {
            Directory.CreateDirectory(hedef);
            foreach (string f in Directory.GetFiles(kaynak))
                File.Copy(f, Path.Combine(hedef, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(kaynak))
                Kopyala(d, Path.Combine(hedef, Path.GetFileName(d)));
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
            // Form items are name/value pairs; an odd trailing item is ignored.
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
            // An empty body is returned as JSON null instead of failing to parse.
            return Tuple.Create(res.StatusCode, body.Length == 0 ? (JToken)JValue.CreateNull() : JToken.Parse(body));
        }

        /// <summary>GET /api/{controller}/{action}?firma_donem=&amp;client_id=N with a bearer token; returns the JSON body.</summary>
        public JToken Get(string path, string token, int clientId)
        {
            var req = new HttpRequestMessage(HttpMethod.Get, Url + "/api/" + path + "?firma_donem=&client_id=" + clientId);
            req.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            // The status code isn't checked; the body must parse as JSON.
            return JToken.Parse(http.SendAsync(req).Result.Content.ReadAsStringAsync().Result);
        }

        /// <summary>A token for the seeded field user.</summary>
        public string UserToken()
        {
            return (string)Token("ahmet", "1234").Item2["access_token"];
        }

        public void Dispose()
        {
            foreach (Process p in surecler)
            {
                // The process can exit between the check and Kill; the resulting exception is
                // ignored.
                try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
                p.WaitForExit(5000);
            }
            // Files still in use leave the temp directory behind; the IOException is ignored.
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// Every [Collection("site")] class shares one Site and its database, so tests use distinct
    /// fiche numbers and serials.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site> { }
}
