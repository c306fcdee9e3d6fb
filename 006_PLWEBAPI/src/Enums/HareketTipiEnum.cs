namespace PL_WEB_API.Enums
{
    /// <summary>
    /// ZEN_TUP_YASAM_DONGUSU.HAREKET_TIPI: tüp sahibi değişikliği ve tüp dönüşümü
    /// (OBREVIK 4, 8, 9, 10, 12 ve 102 numaralarını başka hareketler için kullanır; dönüşüm 16, denetleyicideki nota göre).
    /// </summary>
    public enum HareketTipiEnum : short
    {
        /// <summary>
        /// The short type matches HAREKET_TIPI. New members must avoid the numbers other movements
        /// already use.
        /// </summary>
        TupSahibiniDegistir = 15,
        TupDonusumIslemi = 16
    }
}
