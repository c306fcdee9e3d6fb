namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// MMX_CLIENT_YETKILI_ONAY kaydındaki belge türü (BLL_MMX_CLIENT_YETKILI_ONAY.Ekle'nin ilk parametresi int olduğu için sabit).
    /// </summary>
    public static class TEMP_BELGE_TURU
    {
        /// <summary>
        /// This is a const, so its value is compiled into callers, and changing it requires
        /// rebuilding them.
        /// </summary>
        public const int SIPARIS = 1;
    }
}
