namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// IslemSonucu.Sonuc değerleri (BelgeController): 1 başarılı, 2 bilgi (ör. var olan kayıtlar), 3 uyarı, 99 hata.
    /// </summary>
    public enum ISLEM_SONUCU
    {
        /// <summary>
        /// Values are fixed and travel as plain ints, so renumbering breaks any caller that
        /// compares Sonuc.
        /// </summary>
        BASARILI = 1,
        BILGI = 2,
        UYARI = 3,
        HATA = 99
    }
}
