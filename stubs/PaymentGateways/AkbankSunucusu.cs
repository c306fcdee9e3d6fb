// Stand-in for Akbank's 3D payment gate (EST/NestPay platform, /fim/est3Dgate), because it can't be reached here.
// Protocol as MELRAVEX_BLL.Base.SanalPosOdeme.OdemeIslemiAkbankPOS3D posts it (storetype 3d_pay): the store (clientid)
// must be known and hash = Base64(SHA1(clientid + oid + amount + okUrl + failUrl + islemtipi + taksit + rnd + storekey));
// an oid is paid once; the card is charged by KartKurallari. The browser gets a form posting itself to okUrl
// (Response=Approved, ProcReturnCode 00, AuthCode, TransId, mdStatus 1) or failUrl (Response=Declined or Error,
// ProcReturnCode, ErrMsg, mdStatus), with oid and HASH = Base64(SHA1(clientid + oid + Response + ProcReturnCode + storekey)).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace PaymentGateways
{
    public class AkbankSunucusu
    {
        private readonly Ayarlar ayar;
        private readonly ConcurrentDictionary<string, bool> siparisler = new ConcurrentDictionary<string, bool>();
        private int sonIslem = 20000;

        public AkbankSunucusu(Ayarlar ayar) { this.ayar = ayar; }

        public void Isle(Istek istek)
        {
            if (!istek.Yol.EndsWith("/fim/est3Dgate")) { istek.Yaz(404, "text/plain", "not found"); return; }
            var f = istek.Form();
            string clientId = f["clientid"], oid = f["oid"], okUrl = f["okUrl"], failUrl = f["failUrl"];
            AkbankUye uye = ayar.akbank.FirstOrDefault(u => u.clientId == clientId);
            string cevap, kod, mesaj = "", onay = "", md = "1";
            if (uye == null || f["hash"] != Sha1(clientId + oid + f["amount"] + okUrl + failUrl + f["islemtipi"] + f["taksit"] + f["rnd"] + uye.storeKey))
            {
                cevap = "Error"; kod = "99"; mesaj = "Üye işyeri ya da hash hatalı"; md = "0";
            }
            else if (string.IsNullOrEmpty(oid) || !siparisler.TryAdd(clientId + "|" + oid, true))
            {
                cevap = "Error"; kod = "99"; mesaj = "Sipariş numarası boş ya da kullanılmış";
            }
            else
            {
                int ay, yil;
                int.TryParse(f["Ecom_Payment_Card_ExpDate_Month"], out ay);
                int.TryParse(f["Ecom_Payment_Card_ExpDate_Year"], out yil);
                decimal tutar;
                decimal.TryParse(f["amount"], NumberStyles.Number, CultureInfo.InvariantCulture, out tutar);
                KartSonucu s = KartKurallari.Kontrol(ayar, f["pan"], ay, yil, f["cv2"], tutar, true);
                cevap = s.Onay ? "Approved" : "Declined";
                kod = s.Kod;
                mesaj = s.Onay ? "" : s.Mesaj;
                onay = s.OnayKodu ?? "";
            }
            string transId = System.Threading.Interlocked.Increment(ref sonIslem).ToString();
            var alanlar = new Dictionary<string, string>
            {
                { "oid", oid }, { "Response", cevap }, { "ProcReturnCode", kod }, { "ErrMsg", mesaj }, { "AuthCode", onay },
                { "TransId", cevap == "Approved" ? transId : "" }, { "mdStatus", md }, { "amount", f["amount"] },
                { "HASH", Sha1(clientId + oid + cevap + kod + (uye == null ? "" : uye.storeKey)) }
            };
            // The browser is sent straight to okUrl or failUrl with the result. A real 3D gate
            // first takes the card holder to the issuer's verification page, and here no such step
            // happens.
            istek.Yaz(200, "text/html; charset=utf-8", Istek.OtomatikForm(cevap == "Approved" ? okUrl : failUrl ?? okUrl, alanlar));
        }

        private static string Sha1(string s)
        {
            using (var sha = SHA1.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(s ?? "")));
        }
    }
}
