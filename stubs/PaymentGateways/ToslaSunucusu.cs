// Stand-in for Tosla's payment server (entegrasyon.tosla.com), because it can't be reached here.
// Protocol as PL_WEB_API's anasayfa.ToslaOdeme uses it:
//  1. POST /tosla/api/Payment/threeDPayment, JSON {clientId, apiUser, Rnd, timeSpan, Hash, callbackUrl, orderId, amount,
//     currency, installmentCount}: the merchant must be known and Hash = Base64(SHA512(apiPass + clientId + apiUser + Rnd
//     + timeSpan)) with the merchant's own apiPass; an orderId can be used once. Answer {ThreeDSessionId, TransactionId,
//     Code, Message}; Code 0 = session opened, 997 = hash/merchant error, 998 = missing field, 999 = order id used.
//  2. POST /tosla/api/Payment/ProcessCardForm, multipart {CardNo, ExpireDate (MMYY or MYY), Cvv, CardHolderName,
//     ThreeDSessionId}: the card is charged by KartKurallari and the answer is the page the card holder's browser gets
//     after 3D: a form posting itself to callbackUrl with OrderId, TransactionId, BankResponseCode ("00" = approved),
//     BankResponseMessage, AuthCode, HostReferenceNumber, Message, MdStatus and Hash (Base64(SHA512(apiPass + OrderId +
//     BankResponseCode + TransactionId))).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PaymentGateways
{
    public class ToslaSunucusu
    {
        private class Oturum { public ToslaUye Uye; public string OrderId, CallbackUrl, TransactionId; public decimal Tutar; public bool Kullanildi; }

        private readonly Ayarlar ayar;
        private readonly ConcurrentDictionary<string, Oturum> oturumlar = new ConcurrentDictionary<string, Oturum>();
        private readonly ConcurrentDictionary<string, bool> siparisler = new ConcurrentDictionary<string, bool>();
        private int sonIslem = 7000000;

        public ToslaSunucusu(Ayarlar ayar) { this.ayar = ayar; }

        public void Isle(Istek istek)
        {
            if (istek.Yol.EndsWith("/api/Payment/threeDPayment", StringComparison.OrdinalIgnoreCase)) ThreeDPayment(istek);
            else if (istek.Yol.EndsWith("/api/Payment/ProcessCardForm", StringComparison.OrdinalIgnoreCase)) ProcessCardForm(istek);
            else istek.Yaz(404, "text/plain", "not found");
        }

        private void ThreeDPayment(Istek istek)
        {
            JObject j = JObject.Parse(istek.Govde);
            string clientId = (string)j["clientId"], apiUser = (string)j["apiUser"], orderId = (string)j["orderId"];
            string callbackUrl = (string)j["callbackUrl"], timeSpan = (string)j["timeSpan"], hash = (string)j["Hash"];
            int rnd = (int?)j["Rnd"] ?? 0;
            decimal tutar = (decimal?)j["amount"] ?? 0;
            if (string.IsNullOrEmpty(orderId) || string.IsNullOrEmpty(callbackUrl) || tutar <= 0)
            {
                istek.Json(new { Code = 998, Message = "orderId, callbackUrl ve amount gerekli" });
                return;
            }
            ToslaUye uye = ayar.tosla.FirstOrDefault(u => u.clientId == clientId && u.apiUser == apiUser);
            if (uye == null || hash != Hash(uye.apiPass + clientId + apiUser + rnd + timeSpan))
            {
                istek.Json(new { Code = 997, Message = "Üye işyeri ya da hash hatalı" });
                return;
            }
            if (!siparisler.TryAdd(clientId + "|" + orderId, true))
            {
                istek.Json(new { Code = 999, Message = "Bu sipariş numarası daha önce kullanıldı" });
                return;
            }
            var o = new Oturum
            {
                Uye = uye, OrderId = orderId, CallbackUrl = callbackUrl, Tutar = tutar,
                TransactionId = System.Threading.Interlocked.Increment(ref sonIslem).ToString()
            };
            string oturumId = Guid.NewGuid().ToString("N");
            oturumlar[oturumId] = o;
            istek.Json(new { ThreeDSessionId = oturumId, TransactionId = o.TransactionId, Code = 0, Message = "Başarılı" });
        }

        private void ProcessCardForm(Istek istek)
        {
            var f = istek.Form();
            Oturum o;
            if (!oturumlar.TryGetValue(f["ThreeDSessionId"] ?? "", out o) || o.Kullanildi)
            {
                istek.Yaz(400, "text/html; charset=utf-8", "<html><body>Geçersiz 3D oturumu</body></html>");
                return;
            }
            o.Kullanildi = true;
            string skt = (f["ExpireDate"] ?? "").Trim();
            int ay = 0, yil = 0;
            if (skt.Length >= 3 && skt.All(char.IsDigit))
            {
                ay = int.Parse(skt.Substring(0, skt.Length - 2));
                yil = int.Parse(skt.Substring(skt.Length - 2));
            }
            KartSonucu s = KartKurallari.Kontrol(ayar, f["CardNo"], ay, yil, f["Cvv"], o.Tutar, true);
            var alanlar = new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("OrderId", o.OrderId),
                new KeyValuePair<string, string>("TransactionId", o.TransactionId),
                new KeyValuePair<string, string>("BankResponseCode", s.Kod),
                new KeyValuePair<string, string>("BankResponseMessage", s.Mesaj),
                new KeyValuePair<string, string>("AuthCode", s.OnayKodu ?? ""),
                new KeyValuePair<string, string>("HostReferenceNumber", s.Onay ? "R" + o.TransactionId : ""),
                new KeyValuePair<string, string>("Message", s.Onay ? "İşlem başarılı" : "İşlem başarısız"),
                new KeyValuePair<string, string>("MdStatus", "1"),
                new KeyValuePair<string, string>("Hash", Hash(o.Uye.apiPass + o.OrderId + s.Kod + o.TransactionId))
            };
            istek.Yaz(200, "text/html; charset=utf-8", Istek.OtomatikForm(o.CallbackUrl, alanlar));
        }

        private static string Hash(string s)
        {
            using (var sha = SHA512.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(s)));
        }
    }
}
