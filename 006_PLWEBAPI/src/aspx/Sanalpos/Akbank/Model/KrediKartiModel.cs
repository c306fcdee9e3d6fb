/*
 * Plain data holder for one card payment: holder, number, expiry, CVC and the amount to charge.
 */
namespace PL_WEB_API.aspx.Sanalpos.Akbank.Model
{
    /// <summary>Ödeme sayfasında girilen kart bilgileri.</summary>
    public class KrediKartiModel
    {
        public string KartSahibi { get; set; }
        public string KartNumarasi { get; set; }
        /// <summary>AA/YY ya da AA/YYYY.</summary>
        public string SonKullanim { get; set; }
        public string Cvc { get; set; }
        /// <summary>
        /// The amount is carried both as a number and as text.
        /// </summary>
        public decimal CekilecekTutarDec { get; set; }
        public string CekilecekTutarStr { get; set; }
    }
}
