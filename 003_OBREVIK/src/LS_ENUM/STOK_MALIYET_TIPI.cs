namespace LS_ENUM
{
    /// <summary>
    /// Reçete maliyetinde kalem fiyatının nereden alınacağı (sistemAyarlari.URETIM_AYAR.FIYAT_HESAPLAMA_TURU).
    /// </summary>
    public enum STOK_MALIYET_TIPI : short
    {
        EKLENEN_SON_FIYAT = 0,
        TANIMLI_FIYAT = 1,
        ORTALAMA = 2,
        KARMA_MALIYET = 3
    }
}
