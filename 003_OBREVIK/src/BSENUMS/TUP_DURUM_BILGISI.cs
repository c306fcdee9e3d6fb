namespace BSENUMS
{
    /// <summary>
    /// Tüp işlemlerinin sonuç kodu; 1 başarılı işlemdir (BLL_TUP_KIMLIK_KARTI.TupAktifYap).
    /// </summary>
    public enum TUP_DURUM_BILGISI
    {
        AYNI_SERI_NO_KAYITLI = 2
    }
}
