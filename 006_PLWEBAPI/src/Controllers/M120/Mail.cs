namespace PL_WEB_API.Controllers.M120
{
    /// <summary>Gönderilecek bildirim e-postası (M120GenelController.BildirimMailiGonder, "mail" alanındaki JSON).</summary>
    public class Mail
    {
        /// <summary>
        /// Names must match the JSON keys; renaming one silently leaves it null.
        /// </summary>
        public string ALICI { get; set; }
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
    }
}
