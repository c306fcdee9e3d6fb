namespace PL_WEB_API.Enums
{
    /// <summary>
    /// Logo cari kartının ACTIVE alanı: 0 kullanımda.
    /// </summary>
    public enum CariAktiflik
    {
        /// <summary>
        /// Only zero is named here; other ACTIVE values have no member.
        /// </summary>
        Aktif = 0
    }
}
