using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    /// <summary>
    /// The payment pages as they run: a copy of the whole web root (pages included) in the xsp4 stand-in, the payment
    /// gateway stand-ins (stubs/PaymentGateways) on another loopback port, and LOGO.json plus an M120 setting whose
    /// sanalPos section points every gateway at the stand-ins.
    /// </summary>
    public sealed class SanalPosSite : IDisposable
    {
        private readonly List<Process> surecler = new List<Process>();
        private readonly string root;
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false });
        public readonly string Url, Gateways;

        public SanalPosSite()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory, repo = bin;
            while (!File.Exists(Path.Combine(repo, "ERP.sln")))
                repo = Path.GetDirectoryName(repo.TrimEnd(Path.DirectorySeparatorChar));
            root = Path.Combine(Path.GetTempPath(), "sanalpos-" + Guid.NewGuid().ToString("N"));
            Kopyala(Path.Combine(repo, "006_PLWEBAPI", "web"), root);
            Url = "http://127.0.0.1:" + BosPort();
            Gateways = "http://127.0.0.1:" + BosPort();

            var ayar = new
            {
                sanalPos = new
                {
                    aktifOdemeSistemi = 2,
                    tosla = new { clientId = "1000000494", apiUser = "POS_ENT_Test_001", apiPass = "POS_ENT_Test_001!*!*", callbackUrl = Url, odemeUrl = Gateways + "/tosla" },
                    sipay = new { appId = "6d4a7e9374a76c15260fcc75e315b0b9", appSecret = "b46a67571aa1e7ef5641dc3fa6f1712a", merchantKey = "$2y$10$HmRgYosneqcwHj.UH7upGuyCZqpQ1ITgSMj9Vvxn.t6f.Vdf2SQFO", odemeUrl = Gateways + "/sipay", returnUrl = Url },
                    netTahsilat = new { altBayi = 1, apiKullaniciAdi = "nt-test", apiSifre = "nt-test-1234", bayiID = "1", returnUrl = Url, ustBayiServisAdresi = Gateways + "/nettahsilat/VendorPaymentService.svc" }
                }
            };
            JObject seed = JObject.Parse(File.ReadAllText(Path.Combine(bin, "LOGO.json")));
            seed["MMX_001_M120_SETTING"] = new JArray(new JObject { ["ID"] = 1, ["OZEL_ALAN1"] = "Default", ["AYAR_JSON"] = JsonConvert.SerializeObject(ayar) });
            Directory.CreateDirectory(Path.Combine(root, "App_Data"));
            File.WriteAllText(Path.Combine(root, "App_Data", "LOGO.json"), seed.ToString());

            Baslat(Path.Combine(bin, "PaymentGateways.exe"), "--address 127.0.0.1 --port " + new Uri(Gateways).Port + " --config \"" + Path.Combine(bin, "gateways.json") + "\"");
            Baslat(Path.Combine(bin, "xsp4.exe"), "--address 127.0.0.1 --port " + new Uri(Url).Port + " --nonstop");
            http.Timeout = TimeSpan.FromSeconds(100);
        }

        /// <summary>Ödeme bağlantısının "spd" parametresi: QSPrm JSON'u, sitenin çözdüğü AES ile (YardimciMetodlar.AesCbcEncrypt).</summary>
        public static string Spd(object qsPrm)
        {
            var aes = new AesCryptoServiceProvider { BlockSize = 128, KeySize = 256, Padding = PaddingMode.PKCS7, Mode = CipherMode.CBC };
            aes.Key = Encoding.Unicode.GetBytes("AES256_KEY_HERE_");
            aes.IV = new byte[] { 0x8f, 0x8d, 0x58, 0x59, 0x3c, 0xea, 0x74, 0x56, 0x2e, 0x83, 0x2e, 0x86, 0x17, 0x36, 0x0c, 0x43 };
            byte[] veri = Encoding.Unicode.GetBytes(JsonConvert.SerializeObject(qsPrm));
            return Uri.EscapeDataString(Convert.ToBase64String(aes.CreateEncryptor().TransformFinalBlock(veri, 0, veri.Length)));
        }

        public string Get(string url)
        {
            return http.GetAsync(Tam(url)).Result.Content.ReadAsStringAsync().Result;
        }

        public string Post(string url, IEnumerable<KeyValuePair<string, string>> form)
        {
            return http.PostAsync(Tam(url), new FormUrlEncodedContent(form)).Result.Content.ReadAsStringAsync().Result;
        }

        public string Soap(string url, string islem, string govde)
        {
            var icerik = new StringContent("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + govde + "</s:Body></s:Envelope>", Encoding.UTF8, "text/xml");
            icerik.Headers.Add("SOAPAction", "\"http://tempuri.org/" + islem + "\"");
            return http.PostAsync(Tam(url), icerik).Result.Content.ReadAsStringAsync().Result;
        }

        /// <summary>Bearer token'lı form gönderimi: /api/{controller}/{action} (sitenin kullanıcısı ahmet).</summary>
        public JToken Api(string yol, params string[] form)
        {
            if (token == null)
                token = (string)JObject.Parse(Post("/token", new Dictionary<string, string> { { "grant_type", "password" }, { "username", "ahmet" }, { "password", "1234" } }))["access_token"];
            var alanlar = new List<KeyValuePair<string, string>>();
            for (int i = 0; i + 1 < form.Length; i += 2)
                alanlar.Add(new KeyValuePair<string, string>(form[i], form[i + 1]));
            var req = new HttpRequestMessage(HttpMethod.Post, Url + "/api/" + yol + "?firma_donem=&client_id=1") { Content = new FormUrlEncodedContent(alanlar) };
            req.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", token);
            return JToken.Parse(http.SendAsync(req).Result.Content.ReadAsStringAsync().Result);
        }
        private string token;

        /// <summary>Sayfadaki (ya da action'ı verilen) formun adresi ve alanları.</summary>
        public static Tuple<string, List<KeyValuePair<string, string>>> Form(string html, string actionIcerir = null)
        {
            foreach (Match f in Regex.Matches(html, "<form[^>]*>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                string action = WebUtility.HtmlDecode(Attr(f.Value.Substring(0, f.Value.IndexOf('>') + 1), "action") ?? "");
                if (actionIcerir != null && action.IndexOf(actionIcerir, StringComparison.OrdinalIgnoreCase) < 0) continue;
                var alanlar = Regex.Matches(f.Groups[1].Value, "<input[^>]*>", RegexOptions.IgnoreCase).Cast<Match>()
                    .Where(m => Attr(m.Value, "name") != null)
                    .Select(m => new KeyValuePair<string, string>(Attr(m.Value, "name"), WebUtility.HtmlDecode(Attr(m.Value, "value") ?? ""))).ToList();
                return Tuple.Create(action, alanlar);
            }
            return null;
        }

        /// <summary>Alan adı "$ad" ile bitenlerin değerini değiştirir (WebForms'un ctl00$...$ad adları).</summary>
        public static List<KeyValuePair<string, string>> Doldur(List<KeyValuePair<string, string>> alanlar, params string[] adDeger)
        {
            var sonuc = alanlar.ToList();
            for (int i = 0; i + 1 < adDeger.Length; i += 2)
            {
                int j = sonuc.FindIndex(k => k.Key == adDeger[i] || k.Key.EndsWith("$" + adDeger[i]));
                string ad = j < 0 ? adDeger[i] : sonuc[j].Key;
                if (j >= 0) sonuc.RemoveAt(j);
                sonuc.Add(new KeyValuePair<string, string>(ad, adDeger[i + 1]));
            }
            return sonuc;
        }

        private static string Attr(string etiket, string ad)
        {
            Match m = Regex.Match(etiket, "\\s" + ad + "=[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Tam(string url) { return url.StartsWith("http") ? url : Url + url; }

        private void Baslat(string exe, string args)
        {
            var p = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + args)
            {
                WorkingDirectory = root, UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            });
            p.OutputDataReceived += (s, e) => { };
            p.ErrorDataReceived += (s, e) => { };
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            surecler.Add(p);
            int port = int.Parse(Regex.Match(args, "--port (\\d+)").Groups[1].Value);
            for (int i = 0; i < 100; i++)
            {
                try { using (new TcpClient("127.0.0.1", port)) break; }
                catch (SocketException) { Thread.Sleep(200); }
            }
        }

        private static int BosPort()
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

        public void Dispose()
        {
            foreach (Process p in surecler)
            {
                try { if (!p.HasExited) p.Kill(); } catch (InvalidOperationException) { }
                p.WaitForExit(5000);
            }
            try { Directory.Delete(root, true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("sanalpos")]
    public class SanalPosCollection : ICollectionFixture<SanalPosSite> { }
}
