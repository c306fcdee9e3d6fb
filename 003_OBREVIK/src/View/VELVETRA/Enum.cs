namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Tüp raporlarının kodları.
    /// </summary>
    public static class Enum
    {
        /// <summary>
        /// Tüp kimlik kartının etkinliği (ZEN_TUP_KIMLIK_KARTI.AKTIF): 1 etkin (BLL_TUP_KIMLIK_KARTI.TupAktifYap).
        /// </summary>
        public enum Aktiflik : short
        {
            /// <summary>
            /// The enum is stored as short to match the AKTIF column, so comparisons need a cast.
            /// </summary>
            AKTIF = 1
        }
    }
}
