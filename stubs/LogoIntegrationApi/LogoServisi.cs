// Part of the Logo integration API stand-in (see Program.cs): the calls GALROTRO's LogoUrunIslemleri makes.
// StokMmxOperations marks the refs of its keys mmx_{add|update}_{items|itemunita|prclist} with the row as it is now.
// StokKartlari sends an item with its units and prices when one of these rows is not marked yet or differs now (after
// Sifirla read a changed data file) from the row as it was marked, as the caller walks item -> unit -> price: the rows
// not marked yet under *_NON_INTEGRATION, the marked ones under *_UPDATED.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PaymentGateways;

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

        public void Isle(Istek istek)
        {
            string yol = istek.Yol.TrimEnd('/').ToLowerInvariant();
            // gövde form olarak okunur (HttpOps /token'a application/x-www-form-urlencoded gönderir)
            NameValueCollection form = istek.Form();
            if (yol == "/token")
            {
                Token(istek, form);
                return;
            }
            string baslik = istek.Ctx.Request.Headers["Authorization"] ?? "";
            if (!baslik.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) || !tokenlar.ContainsKey(baslik.Substring(7).Trim()))
            {
                istek.Json(new { Message = "Authorization has been denied for this request." }, 401);
                return;
            }
            lock (kilit)
            {
                switch (istek.Ctx.Request.HttpMethod + " " + yol)
                {
                    case "GET /api/sistem/sifirla":
                        veri = LogoVerisi.Oku(veriDosyasi);
                        istek.Json(new { Sonuc = 0, SonucJSON = (object)null, SonucMesaji = "Önbellek sıfırlandı" });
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
                        istek.Json(new { Sonuc = 0, SonucJSON = kartlar });
                        break;
                    case "POST /api/malzeme/stokmmxoperations":
                        var islenen = new JObject();
                        foreach (var t in tablolar)
                            foreach (string islem in new[] { "mmx_add_", "mmx_update_" })
                            {
                                string deger = form[islem + t.tablo];
                                if (deger == null) continue;
                                var refler = new HashSet<string>(JsonConvert.DeserializeObject<List<string>>(deger));
                                var satirlar = t.satirlar(veri).Where(s => refler.Contains((string)s["LOGICALREF"])).ToList();
                                foreach (JObject s in satirlar)
                                    isaretler[Anahtar(t.tablo, s)] = s.ToString(Formatting.None);
                                islenen[islem + t.tablo] = satirlar.Count;
                            }
                        istek.Json(new { Sonuc = 0, SonucJSON = islenen });
                        break;
                    case "GET /api/tanimlamalar/miktarbirimlerivedetaylari":
                        istek.Json(new { Sonuc = 0, SonucJSON = new { MiktarBirimleri = veri.unitSets, MiktarBirimDetaylari = veri.unitSetLines } });
                        break;
                    default:
                        istek.Json(new { Message = "No HTTP resource was found that matches the request URI." }, 404);
                        break;
                }
            }
        }

        /// <summary>POST /token, grant_type=password: verideki kullanıcıya bir access_token verir.</summary>
        private void Token(Istek istek, NameValueCollection form)
        {
            string ad = form["username"], sifre = form["password"];
            if (istek.Ctx.Request.HttpMethod != "POST" || form["grant_type"] != "password")
                istek.Json(new { error = "unsupported_grant_type" }, 400);
            else if (!veri.users.Any(k => k.userName == ad && k.password == sifre))
                istek.Json(new { error = "invalid_grant", error_description = "The user name or password is incorrect." }, 400);
            else
            {
                string token = Guid.NewGuid().ToString("N");
                tokenlar[token] = ad;
                istek.Json(new { access_token = token, token_type = "bearer", expires_in = 86399, userName = ad });
            }
        }

        private static string Anahtar(string tablo, JObject satir)
        {
            return tablo + "|" + (string)satir["LOGICALREF"];
        }
    }
}
