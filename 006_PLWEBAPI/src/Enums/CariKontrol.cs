namespace PL_WEB_API.Enums
{
    /// <summary>
    /// Sistem ayarı yokken kullanılan cari: -1 "cari yok" demektir (BLL_TUP_YASAM_DONGUSU cariID != -1 denetler).
    /// </summary>
    public enum CariKontrol
    {
        /// <summary>
        /// Keep at -1, because the lifecycle check treats exactly this value as "no card".
        /// </summary>
        PesinMusteriCariID = -1
    }
}
