// Stand-in for Sipay's payment server (provisioning.sipay.com.tr), because it can't be reached here.
// Protocol as PL_WEB_API's pages use it:
//  1. POST /sipay/api/token, JSON {app_id, app_secret} -> {status_code: 100, data: {token, is_3d, expires_at}};
//     unknown application -> 401 {status_code: 30}.
//  2. POST /sipay/api/getpos (Authorization: Bearer token), JSON {credit_card: BIN, amount, currency_code, merchant_key}
//     -> {status_code: 100, data: [installment options]}. A credit card of the test list gets 1, 2, 3, 6 and 9
//     installments with the user commission 0 / 2.5 / 3.5 / 6 / 8.5 %; debit cards and unknown BINs get 1 only.
//  3. POST /sipay/api/paySmart3D (form, as anasayfa.GenerateFormHtmlToRedirect posts it): app_id/app_secret/merchant_key
//     must match, hash_key must decrypt with the app secret to "total|installments_number|currency_code|merchant_key|
//     invoice_id" of the form (Sipay's hash: AES-256-CBC, key SHA256(SHA1(app_secret) + salt), bundle iv:salt:data,
//     "/" written "__"), each invoice_id is paid once; the card is charged by KartKurallari. The browser is redirected
//     to return_url (sipay_status=1, invoice_id, order_no, status_description, sipay_payment_method) or to cancel_url
//     (error_code, error, invoice_id, sipay_status=0, ...).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PaymentGateways
{
    /// <summary>
    /// Tokens, paid invoice_ids and the order counter live only in this object. expires_at is only
    /// reported: a token stays usable here for as long as the object lives, unlike Sipay's tokens,
    /// which stop working at that time.
    /// </summary>
    public class SipaySunucusu
    {
        private static readonly int[] taksitler = { 1, 2, 3, 6, 9 };
        private static readonly decimal[] komisyonlar = { 0m, 2.5m, 3.5m, 6m, 8.5m };

        private readonly Ayarlar ayar;
        private readonly ConcurrentDictionary<string, SipayUye> tokenlar = new ConcurrentDictionary<string, SipayUye>();
        private readonly ConcurrentDictionary<string, bool> faturalar = new ConcurrentDictionary<string, bool>();
        private int sonSiparis = 5100000;

        public SipaySunucusu(Ayarlar ayar) { this.ayar = ayar; }

        public void Isle(Istek istek)
        {
            if (istek.Yol.EndsWith("/api/token")) Token(istek);
            else if (istek.Yol.EndsWith("/api/getpos")) GetPos(istek);
            else if (istek.Yol.EndsWith("/api/paySmart3D")) PaySmart3D(istek);
            else istek.Yaz(404, "text/plain", "not found");
        }

        private void Token(Istek istek)
        {
            JObject j = JObject.Parse(istek.Govde);
            SipayUye uye = ayar.sipay.FirstOrDefault(u => u.appId == (string)j["app_id"] && u.appSecret == (string)j["app_secret"]);
            if (uye == null)
            {
                istek.Json(new { status_code = 30, status_description = "Geçersiz uygulama bilgileri" }, 401);
                return;
            }
            string token = Guid.NewGuid().ToString("N");
            tokenlar[token] = uye;
            istek.Json(new { status_code = 100, status_description = "Successfully generated token", data = new { token, is_3d = 1, expires_at = DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH:mm:ss") } });
        }

        private void GetPos(Istek istek)
        {
            string yetki = istek.Ctx.Request.Headers["Authorization"] ?? "";
            SipayUye uye;
            if (!yetki.StartsWith("Bearer ") || !tokenlar.TryGetValue(yetki.Substring(7).Trim(), out uye))
            {
                istek.Json(new { status_code = 30, status_description = "Yetkisiz istek" }, 401);
                return;
            }
            JObject j = JObject.Parse(istek.Govde);
            if ((string)j["merchant_key"] != uye.merchantKey)
            {
                istek.Json(new { status_code = 31, status_description = "merchant_key hatalı" });
                return;
            }
            string bin = ((string)j["credit_card"] ?? "").Replace(" ", "");
            decimal tutar = (decimal?)j["amount"] ?? 0;
            string para = (string)j["currency_code"] ?? "TRY";
            TestKarti kart = KartKurallari.Bul(ayar, bin);
            int adet = kart != null && !kart.debit ? taksitler.Length : 1;
            // card_scheme is guessed from the first digit of the BIN (4, 5, 9) and card_program
            // from the first word of the test card's name, rather than from Sipay's own BIN
            // records.
            var secenekler = new List<object>();
            for (int i = 0; i < adet; i++)
            {
                decimal odenecek = Math.Round(tutar * (1 + komisyonlar[i] / 100), 2);
                secenekler.Add(new
                {
                    pos_id = 100 + i, campaign_id = 1, allocation_id = i + 1,
                    installments_number = taksitler[i],
                    card_type = kart == null ? "" : kart.debit ? "Debit Card" : "Credit Card",
                    card_program = kart == null ? "" : kart.name.Split(' ')[0],
                    card_scheme = bin.StartsWith("4") ? "VISA" : bin.StartsWith("5") ? "MASTERCARD" : bin.StartsWith("9") ? "TROY" : "",
                    payable_amount = odenecek, amount_to_be_paid = odenecek,
                    hash_key = "", currency_code = para, currency_id = 1,
                    title = taksitler[i] == 1 ? "Tek çekim" : taksitler[i] + " taksit",
                    user_commission_percentage = komisyonlar[i]
                });
            }
            istek.Json(new { status_code = 100, status_description = "Successfully fetched", data = secenekler });
        }

        private void PaySmart3D(Istek istek)
        {
            var f = istek.Form();
            string invoiceId = f["invoice_id"], cancelUrl = f["cancel_url"], returnUrl = f["return_url"];
            SipayUye uye = ayar.sipay.FirstOrDefault(u => u.appId == f["app_id"] && u.appSecret == f["app_secret"] && u.merchantKey == f["merchant_key"]);
            string hata = null, kod = null;
            if (uye == null) { kod = "30"; hata = "Üye işyeri bilgileri hatalı"; }
            else
            {
                string beklenen = f["total"] + "|" + f["installments_number"] + "|" + f["currency_code"] + "|" + f["merchant_key"] + "|" + invoiceId;
                if (HashCoz(f["hash_key"], uye.appSecret) != beklenen) { kod = "32"; hata = "hash_key doğrulanamadı"; }
                else if (string.IsNullOrEmpty(invoiceId) || !faturalar.TryAdd(uye.merchantKey + "|" + invoiceId, true)) { kod = "33"; hata = "invoice_id boş ya da daha önce ödenmiş"; }
            }
            if (hata == null)
            {
                int ay, yil;
                int.TryParse(f["expiry_month"], out ay);
                int.TryParse(f["expiry_year"], out yil);
                decimal tutar;
                decimal.TryParse(f["total"], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out tutar);
                KartSonucu s = KartKurallari.Kontrol(ayar, f["cc_no"], ay, yil, f["cvv"], tutar, true);
                if (!s.Onay) { kod = s.Kod; hata = s.Mesaj; }
            }
            string siparisNo = System.Threading.Interlocked.Increment(ref sonSiparis).ToString();
            if (hata == null)
            {
                istek.Yonlendir(Istek.Sorgu(returnUrl, new Dictionary<string, string>
                {
                    { "sipay_status", "1" }, { "order_no", siparisNo }, { "invoice_id", invoiceId },
                    { "status_description", "Payment process successful" }, { "sipay_payment_method", "1" }
                }));
            }
            else
            {
                istek.Yonlendir(Istek.Sorgu(cancelUrl ?? returnUrl ?? "/", new Dictionary<string, string>
                {
                    { "error_code", kod }, { "error", hata }, { "invoice_id", invoiceId }, { "sipay_status", "0" },
                    { "order_no", siparisNo }, { "status_description", hata }, { "sipay_payment_method", "1" }
                }));
            }
        }

        private static string HashCoz(string hashKey, string appSecret)
        {
            try
            {
                string[] p = (hashKey ?? "").Replace("__", "/").Split(':');
                if (p.Length != 3) return null;
                string anahtar = Hex(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(Hex(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(appSecret))) + p[1])));
                using (var aes = Aes.Create())
                {
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = Encoding.UTF8.GetBytes(anahtar.Substring(0, 32));
                    aes.IV = Encoding.UTF8.GetBytes(p[0]);
                    byte[] v = Convert.FromBase64String(p[2]);
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(v, 0, v.Length));
                }
            }
            catch (Exception) { return null; }
        }

        private static string Hex(byte[] b) { return BitConverter.ToString(b).Replace("-", "").ToLowerInvariant(); }
    }
}
