// Part of the Logo integration API stand-in (see Program.cs): the calls GALROTRO's LogoUrunIslemleri makes.
// StokMmxOperations marks the refs of its keys mmx_{add|update}_{items|itemunita|prclist} with the row as it is now.
// StokKartlari sends an item with its units and prices when one of these rows is not marked yet or differs now (after
// Sifirla read a changed data file) from the row as it was marked, as the caller walks item -> unit -> price: the rows
// not marked yet under *_NON_INTEGRATION, the marked ones under *_UPDATED.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LogoIntegrationApi
{
    public class LogoServisi
    {
        // StokMmxOperations anahtarındaki tablo adı, StokKartlari cevabındaki liste adı, verideki satırlar ve malzeme ref alanı
        private static readonly (string tablo, string liste, Func<LogoVerisi, List<JObject>> satirlar, string malzeme)[] tablolar =
        {
            ("items", "SP_ITEMS_LIST", v => v.items, "LOGICALREF"),
            ("itemunita", "SP_ITMUNITA_LIST", v => v.itemUnits, "ITEMREF"),
            ("prclist", "SP_PRC_LIST", v => v.prices, "CARDREF")
        };

        private readonly string veriDosyasi;
        private readonly object kilit = new object();
        private readonly ConcurrentDictionary<string, string> tokenlar = new ConcurrentDictionary<string, string>();
        private readonly Dictionary<string, string> isaretler = new Dictionary<string, string>(); // "tablo|ref" -> satır
        private LogoVerisi veri;

        public LogoServisi(string veriDosyasi)
        {
            this.veriDosyasi = veriDosyasi;
            veri = LogoVerisi.Oku(veriDosyasi);
        }

        public void Isle(HttpListenerContext ctx)
        {
            string yol = ctx.Request.Url.AbsolutePath.TrimEnd('/').ToLowerInvariant();
            Dictionary<string, string> form;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                form = Form(r.ReadToEnd());
            if (yol == "/token")
            {
                Token(ctx, form);
                return;
            }
            string baslik = ctx.Request.Headers["Authorization"] ?? "";
            if (!baslik.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || !tokenlar.ContainsKey(baslik.Substring(7).Trim()))
            {
                Yaz(ctx, 401, new { Message = "Authorization has been denied for this request." });
                return;
            }
            lock (kilit)
            {
                switch (ctx.Request.HttpMethod + " " + yol)
                {
                    case "GET /api/sistem/sifirla":
                        veri = LogoVerisi.Oku(veriDosyasi);
                        Yaz(ctx, 200, new { Sonuc = 0, SonucJSON = (object)null, SonucMesaji = "Önbellek sıfırlandı" });
                        break;
                    case "GET /api/malzeme/stokkartlari":
                        var kartlar = new JObject();
                        var malzemeler = new HashSet<string>(tablolar.SelectMany(t => t.satirlar(veri)
                            .Where(s => !isaretler.TryGetValue(Anahtar(t.tablo, s), out string eski) || eski != s.ToString(Formatting.None))
                            .Select(s => (string)s[t.malzeme])));
                        foreach (var t in tablolar)
                        {
                            var giden = t.satirlar(veri).Where(s => malzemeler.Contains((string)s[t.malzeme])).ToList();
                            kartlar[t.liste + "_NON_INTEGRATION"] = new JArray(giden.Where(s => !isaretler.ContainsKey(Anahtar(t.tablo, s))));
                            kartlar[t.liste + "_UPDATED"] = new JArray(giden.Where(s => isaretler.ContainsKey(Anahtar(t.tablo, s))));
                        }
                        Yaz(ctx, 200, new { Sonuc = 0, SonucJSON = kartlar });
                        break;
                    case "POST /api/malzeme/stokmmxoperations":
                        var islenen = new JObject();
                        foreach (var t in tablolar)
                            foreach (string islem in new[] { "mmx_add_", "mmx_update_" })
                            {
                                if (!form.TryGetValue(islem + t.tablo, out string deger)) continue;
                                var refler = new HashSet<string>(JsonConvert.DeserializeObject<List<string>>(deger));
                                var satirlar = t.satirlar(veri).Where(s => refler.Contains((string)s["LOGICALREF"])).ToList();
                                foreach (JObject s in satirlar)
                                    isaretler[Anahtar(t.tablo, s)] = s.ToString(Formatting.None);
                                islenen[islem + t.tablo] = satirlar.Count;
                            }
                        Yaz(ctx, 200, new { Sonuc = 0, SonucJSON = islenen });
                        break;
                    case "GET /api/tanimlamalar/miktarbirimlerivedetaylari":
                        Yaz(ctx, 200, new { Sonuc = 0, SonucJSON = new { MiktarBirimleri = veri.unitSets, MiktarBirimDetaylari = veri.unitSetLines } });
                        break;
                    default:
                        Yaz(ctx, 404, new { Message = "No HTTP resource was found that matches the request URI." });
                        break;
                }
            }
        }

        /// <summary>POST /token, grant_type=password: verideki kullanıcıya bir access_token verir.</summary>
        private void Token(HttpListenerContext ctx, Dictionary<string, string> form)
        {
            form.TryGetValue("username", out string ad);
            form.TryGetValue("password", out string sifre);
            if (ctx.Request.HttpMethod != "POST" || !form.TryGetValue("grant_type", out string tur) || tur != "password")
                Yaz(ctx, 400, new { error = "unsupported_grant_type" });
            else if (!veri.users.Any(k => k.userName == ad && k.password == sifre))
                Yaz(ctx, 400, new { error = "invalid_grant", error_description = "The user name or password is incorrect." });
            else
            {
                string token = Guid.NewGuid().ToString("N");
                tokenlar[token] = ad;
                Yaz(ctx, 200, new { access_token = token, token_type = "bearer", expires_in = 86399, userName = ad });
            }
        }

        private static string Anahtar(string tablo, JObject satir)
        {
            return tablo + "|" + (string)satir["LOGICALREF"];
        }

        /// <summary>Gövde her durumda form olarak okunur (HttpOps /token'a form gövdeyi application/json diye gönderir).</summary>
        private static Dictionary<string, string> Form(string govde)
        {
            var sonuc = new Dictionary<string, string>();
            foreach (string cift in govde.Split('&'))
            {
                int i = cift.IndexOf('=');
                if (cift.Length > 0)
                    sonuc[WebUtility.UrlDecode(i < 0 ? cift : cift.Substring(0, i))] = i < 0 ? "" : WebUtility.UrlDecode(cift.Substring(i + 1));
            }
            return sonuc;
        }

        public static void Yaz(HttpListenerContext ctx, int durum, object icerik)
        {
            byte[] b = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(icerik));
            ctx.Response.StatusCode = durum;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.ContentLength64 = b.Length;
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }
    }
}
