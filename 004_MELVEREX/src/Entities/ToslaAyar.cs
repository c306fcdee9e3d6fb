/*
 * Four string settings plus an endpoint string that defaults to a fixed address, so only that one
 * is non-null on construction.
 */
namespace MELVEREX.Entities
{
    public class ToslaAyar
    {
        public string apiPass { get; set; }
        public string apiUser { get; set; }
        public string callbackUrl { get; set; }
        public string clientId { get; set; }
        /// <summary>Tosla ödeme servisinin adresi (anasayfa.ToslaOdeme: /api/Payment/threeDPayment, /api/Payment/ProcessCardForm).</summary>
        public string odemeUrl { get; set; } = "https://entegrasyon.tosla.com";
    }
}
