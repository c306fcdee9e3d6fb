namespace PL_WEB_API.Enums
{
    /// <summary>
    /// MMX_CLIENT_SYNC.SYNC_TYPE_ID değerleri: cari kartlar (YardimciMetodlar TUMUNU_SIL_CARI 3'ü siler) ve cari risk bilgileri.
    /// </summary>
    public enum IntegrationObject
    {
        /// <summary>
        /// The delete-all cleanup removes rows with 3, so renumbering this member breaks it.
        /// </summary>
        CARI = 3,
        CARI_RISK = 5
    }
}
