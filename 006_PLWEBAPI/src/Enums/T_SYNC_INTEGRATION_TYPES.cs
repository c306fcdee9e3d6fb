namespace PL_WEB_API.Enums
{
    /// <summary>
    /// MMX_CLIENT_SYNC.SYNC_TYPE_ID değerleri (veritabanının SYNC_TYPE tablosu): varyant tanımları.
    /// Diğer kullanılan numaralar: 1, 2, 4 stok; 3 cari; 7 KDV; 10 tüp kimlik kartı; 11 tüp gaz kullanımı.
    /// </summary>
    public enum T_SYNC_INTEGRATION_TYPES
    {
        /// <summary>
        /// These must equal SYNC_TYPE rows, and they start at 12 to avoid the numbers listed above.
        /// </summary>
        CHARCODE = 12,
        CHARVAL = 13,
        CHARASSGN = 14,
        VARIANT = 15,
        VARIANT_CHARASSGN = 16
    }
}
