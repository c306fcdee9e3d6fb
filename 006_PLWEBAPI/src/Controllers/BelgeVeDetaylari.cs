namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// Bir belge (sipariş, fatura, irsaliye) ve satırları (BelgeController.BelgeVeDetaylariGetirID).
    /// </summary>
    public class BelgeVeDetaylari
    {
        /// <summary>
        /// Typed as object so any header type fits; serialization follows the runtime type.
        /// </summary>
        public object Belge { get; set; }
        public object Detaylar { get; set; }
    }
}
