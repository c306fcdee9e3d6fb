namespace PL_WEB_API.Enums
{
    /// <summary>
    /// Cari kart eşitleme yordamının (SP_LG_CLCARD) PRM_LIST_TYPE değerleri; tüp kimlik kartı eşitlemesiyle aynı numaralar
    /// (TupKimlikKartiController: 1 henüz eşitlenmemişler, 4 güncellenenler), 2 tek cari (PRM_CLCARD_ID).
    /// </summary>
    public enum CariList
    {
        Mmx_Olayim = 1,
        /// <summary>
        /// This type also needs PRM_CLCARD_ID set; the other two cover many cards.
        /// </summary>
        Sadece_Bu_Cari = 2,
        Updated = 4
    }
}
