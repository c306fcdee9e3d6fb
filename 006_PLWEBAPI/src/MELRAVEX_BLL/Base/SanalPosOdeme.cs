/*
 * Builds the HTML page that sends a card payment to the bank's 3D gateway. The card's expiry text
 * is split into month and year, the amount is formatted, a per-request random value is made and
 * the signed hash is computed from the fields listed in the summary. The fields are then written
 * as hidden inputs of a form that submits itself on page load, and the page is returned together
 * with the payment id.
 */
using System;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using PL_WEB_API.aspx.Sanalpos.Akbank.Model;

namespace MELRAVEX_BLL.Base
{
    /// <summary>Sanal pos ödeme istekleri.</summary>
    public class SanalPosOdeme
    {
        /// <summary>
        /// Akbank 3D Pay ödemesi (EST/NestPay altyapısı): kart bilgileriyle bankanın 3D kapısına (CLIENT_URL + /fim/est3Dgate)
        /// kendiliğinden gönderilen formu hazırlar. Form, üye işyeri anahtarıyla (GUID = storekey) imzalanır:
        /// Base64(SHA1(clientid + oid + amount + okUrl + failUrl + islemtipi + taksit + rnd + storekey)).
        /// Banka sonucu OZEL_ALAN_1 + /aspx/sanalpos/nestpay/return_url.aspx adresine gönderir.
        /// </summary>
        public SanalPosModel OdemeIslemiAkbankPOS3D(KrediKartiModel kart, TBL_SANALPOS_AUTH auth, string odemeGuid)
        {
            // A null expiry becomes an empty string, so missing or malformed input without exactly
            // one slash ends in ArgumentException instead of a null reference.
            string[] ayYil = (kart.SonKullanim ?? "").Split('/');
            if (ayYil.Length != 2)
            {
                throw new ArgumentException("Son kullanma tarihi AA/YY olmalı");
            }
            // Example: "3/2027" gives ay "03" and, after the next lines, yil "27"; "12/27" gives
            // "12" and "27".
            string ay = ayYil[0].Trim().PadLeft(2, '0');
            string yil = ayYil[1].Trim();
            // Keeps the last two digits; a year part shorter than two characters makes Substring
            // throw ArgumentOutOfRangeException.
            yil = yil.Substring(yil.Length - 2);

            // Invariant culture with two decimals gives "12.50" for 12.5 whatever the server's
            // culture, so the text in the hash matches the form field.
            string amount = kart.CekilecekTutarDec.ToString("0.00", CultureInfo.InvariantCulture);
            // The same address is used as both okUrl and failUrl, which is why it appears twice in
            // the hash input.
            string donus = auth.OZEL_ALAN_1 + "/aspx/sanalpos/nestpay/return_url.aspx";
            string islemTipi = "Auth";
            string taksit = "";
            // Current ticks make rnd differ between requests, so each form carries a different
            // hash.
            string rnd = DateTime.Now.Ticks.ToString();
            string hash;
            using (var sha1 = SHA1.Create())
            {
                // The concatenation order must match the bank's order exactly; reordering or
                // changing any value, including an empty taksit, makes the signature fail.
                hash = Convert.ToBase64String(sha1.ComputeHash(Encoding.UTF8.GetBytes(
                    auth.CLIENT_CODE + odemeGuid + amount + donus + donus + islemTipi + taksit + rnd + auth.GUID)));
            }

            var sb = new StringBuilder();
            // The onload handler submits the first form as soon as the page is shown, sending the
            // browser straight to the gateway.
            sb.Append("<html><body onload=\"document.forms[0].submit()\">");
            sb.AppendFormat("<form method=\"post\" action=\"{0}\">", WebUtility.HtmlEncode(auth.CLIENT_URL + "/fim/est3Dgate"));
            Alan(sb, "clientid", auth.CLIENT_CODE);
            Alan(sb, "storetype", "3d_pay");
            Alan(sb, "islemtipi", islemTipi);
            Alan(sb, "amount", amount);
            // Fixed currency code sent as is.
            Alan(sb, "currency", "949");
            Alan(sb, "oid", odemeGuid);
            Alan(sb, "okUrl", donus);
            Alan(sb, "failUrl", donus);
            Alan(sb, "taksit", taksit);
            Alan(sb, "rnd", rnd);
            Alan(sb, "hash", hash);
            Alan(sb, "lang", "tr");
            // Spaces are removed so a number typed as "4444 3333 2222 1111" is sent as 16 digits.
            Alan(sb, "pan", (kart.KartNumarasi ?? "").Replace(" ", ""));
            Alan(sb, "Ecom_Payment_Card_ExpDate_Month", ay);
            Alan(sb, "Ecom_Payment_Card_ExpDate_Year", yil);
            Alan(sb, "cv2", kart.Cvc);
            Alan(sb, "firmaadi", kart.KartSahibi);
            sb.Append("</form></body></html>");

            return new SanalPosModel { SiparisNo = odemeGuid, Guvenlik3DHtmlDesign = sb.ToString() };
        }

        /// <summary>
        /// Writes one hidden input; the value is HTML-encoded and null becomes an empty value, so
        /// quotes or angle brackets in card holder text cannot break the form markup.
        /// </summary>
        private static void Alan(StringBuilder sb, string ad, string deger)
        {
            sb.AppendFormat("<input type=\"hidden\" name=\"{0}\" value=\"{1}\"/>", ad, WebUtility.HtmlEncode(deger ?? ""));
        }
    }
}
