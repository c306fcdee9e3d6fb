namespace OBREVIK
{
    /// <summary>
    /// SMS ile gönderilen telefon doğrulama kodu (BLL_MMX_BILDIRIM'in bellekteki listesi).
    /// </summary>
    public class EntTelefonDogrulama
    {
        public string Telefon { get; set; }
        public string DogrulamaKodu { get; set; }
        /// <summary>
        /// Counts the wrong tries for this code. Nothing in this type caps or resets it.
        /// </summary>
        public int HataliDeneme { get; set; }
    }
}
