namespace PL_WEB_API.Controllers
{
    /// <summary>
    /// IslemSonucu.Sonuc değerleri (M120 denetleyicileri): 1 başarılı, 2 kayıt yok, 99 hata.
    /// </summary>
    public enum SONUCTIP
    {
        /// <summary>
        /// These numbers go to clients in IslemSonucu.Sonuc, so renumbering them changes the API.
        /// </summary>
        BASARILI = 1,
        KAYIT_YOK = 2,
        YETERSIZ_ALANLAR = 3,
        BASARISIZLIK = 99
    }
}
