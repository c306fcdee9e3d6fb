/*
 * Runs the site alongside a separate PaymentGateways process on another loopback port, and drives
 * the payment pages over HTTP. Seed adds two M120 settings whose sanalPos sections point every
 * gateway at that port, then starts the process. Get, Post, Yonlendirme and Soap share one
 * HttpClient, so cookies set by one page reach the next request. Form and Doldur read a page's
 * form and change its fields before it is posted back, and Spd builds the encrypted spd query
 * value.
 */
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
    /// The payment pages as they run: the site (Site) with the payment gateway stand-ins (stubs/PaymentGateways) on
    /// another loopback port, and LOGO.json plus an M120 setting whose sanalPos section points every gateway at them.
    /// </summary>
    public sealed class SanalPosSite : Site
    {
        /// <summary>
        /// AllowAutoRedirect false leaves 3xx responses to the caller, which Yonlendirme needs so
        /// it can read their Location.
        /// </summary>
        private readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false }) { Timeout = TimeSpan.FromSeconds(100) };
        public readonly string Gateways = "http://127.0.0.1:" + BosPort();

        protected override JObject Seed(JObject seed)
        {
            Func<int, object> ayar = aktifOdemeSistemi => new
            {
                sanalPos = new
                {
                    aktifOdemeSistemi,
                    tosla = new { clientId = "1000000494", apiUser = "POS_ENT_Test_001", apiPass = "POS_ENT_Test_001!*!*", callbackUrl = Url, odemeUrl = Gateways + "/tosla" },
                    sipay = new { appId = "6d1b126703cd9abb4283d3bba5af237e", appSecret = "b4e9f385e7e891d84ce00c6bf2bbb839", merchantKey = "$2y$10$HmRgYosneqcwHj.UH7upGuyCZqpQ1ITgSMj9Vvxn.t6f.Vdf2SQFO", odemeUrl = Gateways + "/sipay", returnUrl = Url },
                    netTahsilat = new { altBayi = 1, apiKullaniciAdi = "nt-test", apiSifre = "nt-test-1234", bayiID = "1", returnUrl = Url, ustBayiServisAdresi = Gateways + "/nettahsilat/VendorPaymentService.svc" }
                }
            };
            // Default: Sipay (2); Tosla: the same gateways with Tosla (4) as the active payment system
            seed["MMX_001_M120_SETTING"] = new JArray(new JObject { ["ID"] = 1, ["OZEL_ALAN1"] = "Default", ["AYAR_JSON"] = JsonConvert.SerializeObject(ayar(2)) },
                new JObject { ["ID"] = 2, ["OZEL_ALAN1"] = "Tosla", ["AYAR_JSON"] = JsonConvert.SerializeObject(ayar(4)) });
            // The process starts only after both settings are in the seed, and its port is parsed
            // back out of Gateways.
            Baslat("PaymentGateways.exe", "--address 127.0.0.1 --port " + new Uri(Gateways).Port + " --config \"" + Path.Combine(bin, "gateways.json") + "\"");
            return seed;
        }

        /// <summary>Ödeme bağlantısının "spd" parametresi: QSPrm JSON'u, sitenin çözdüğü AES ile (YardimciMetodlar.AesCbcEncrypt).</summary>
        public static string Spd(object qsPrm)
        {
            var aes = new AesCryptoServiceProvider { BlockSize = 128, KeySize = 256, Padding = PaddingMode.PKCS7, Mode = CipherMode.CBC };
            // Each key character becomes two UTF-16 bytes, so the 16-character string gives the 32
            // bytes that KeySize 256 needs; the site must use the same key and IV to read spd.
            aes.Key = Encoding.Unicode.GetBytes("AES256_KEY_HERE_");
            aes.IV = new byte[] { 0x8f, 0x8d, 0x58, 0x59, 0x3c, 0xea, 0x74, 0x56, 0x2e, 0x83, 0x2e, 0x86, 0x17, 0x36, 0x0c, 0x43 };
            byte[] veri = Encoding.Unicode.GetBytes(JsonConvert.SerializeObject(qsPrm));
            // Base64 output may contain '+', '/' and '=', so it is percent-escaped before it goes
            // into the query string.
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

        /// <summary>Formu gönderir, yönlendirdiği adresi döner.</summary>
        public string Yonlendirme(string url, IEnumerable<KeyValuePair<string, string>> form)
        {
            // The redirect is not followed; a response without a Location header throws here.
            return http.PostAsync(Tam(url), new FormUrlEncodedContent(form)).Result.Headers.Location.ToString();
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
            // The token is fetched on the first call and reused for every later one.
            return Post(yol, token ?? (token = UserToken()), 1, form).Item2;
        }
        private string token;

        /// <summary>Sayfadaki (ya da action'ı verilen) formun adresi ve alanları.</summary>
        public static Tuple<string, List<KeyValuePair<string, string>>> Form(string html, string actionIcerir = null)
        {
            foreach (Match f in Regex.Matches(html, "<form[^>]*>(.*?)</form>", RegexOptions.Singleline | RegexOptions.IgnoreCase))
            {
                // The action comes from the opening tag only, up to its first '>'; with
                // actionIcerir null, the first form on the page is returned.
                string action = WebUtility.HtmlDecode(Attr(f.Value.Substring(0, f.Value.IndexOf('>') + 1), "action") ?? "");
                if (actionIcerir != null && action.IndexOf(actionIcerir, StringComparison.OrdinalIgnoreCase) < 0) continue;
                var alanlar = Regex.Matches(f.Groups[1].Value, "<input[^>]*>", RegexOptions.IgnoreCase).Cast<Match>()
                    .Where(m => Attr(m.Value, "name") != null)
                    .Select(m => new KeyValuePair<string, string>(Attr(m.Value, "name"), WebUtility.HtmlDecode(Attr(m.Value, "value") ?? ""))).ToList();
                return Tuple.Create(action, alanlar);
            }
            // null when no form's action contains actionIcerir; callers that skip the check fail
            // on Item1 or Item2.
            return null;
        }

        /// <summary>Alan adı "$ad" ile bitenlerin değerini değiştirir (WebForms'un ctl00$...$ad adları).</summary>
        public static List<KeyValuePair<string, string>> Doldur(List<KeyValuePair<string, string>> alanlar, params string[] adDeger)
        {
            var sonuc = alanlar.ToList();
            for (int i = 0; i + 1 < adDeger.Length; i += 2)
            {
                // adDeger holds name, value pairs. The first field whose name equals the given
                // name or ends in "$" plus it is replaced, keeping its full name, e.g.
                // "cardnumber" matches "ctl00$Main$cardnumber".
                int j = sonuc.FindIndex(k => k.Key == adDeger[i] || k.Key.EndsWith("$" + adDeger[i]));
                string ad = j < 0 ? adDeger[i] : sonuc[j].Key;
                // The replaced field moves to the end of the list, and a name that matched nothing
                // is added as a new field.
                if (j >= 0) sonuc.RemoveAt(j);
                sonuc.Add(new KeyValuePair<string, string>(ad, adDeger[i + 1]));
            }
            return sonuc;
        }

        private static string Attr(string etiket, string ad)
        {
            // Values must be quoted and the name preceded by whitespace; otherwise null is
            // returned.
            Match m = Regex.Match(etiket, "\\s" + ad + "=[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase);
            return m.Success ? m.Groups[1].Value : null;
        }

        private string Tam(string url) { return url.StartsWith("http") ? url : Url + url; }
    }

    /// <summary>
    /// All test classes in the "sanalpos" collection share one SanalPosSite, so the process and the
    /// settings are set up once for them.
    /// </summary>
    [CollectionDefinition("sanalpos")]
    public class SanalPosCollection : ICollectionFixture<SanalPosSite> { }
}
