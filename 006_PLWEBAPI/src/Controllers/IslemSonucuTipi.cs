namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// IslemSonucu.Sonuc değerleri (tüp kimlik kartı denetleyicisi): 1 tamam, 2 veri alınamadı, 99 hata.
    /// </summary>
    public enum IslemSonucuTipi
    {
        Tamam = 1,
        VeriAlinamadi = 2,
        /// <summary>
        /// 99 is the same error code as ISLEM_SONUCU.HATA and as the literal 99 the M120
        /// controllers set.
        /// </summary>
        Hata = 99
    }
}
