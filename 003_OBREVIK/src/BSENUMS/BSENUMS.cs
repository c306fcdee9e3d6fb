namespace BSENUMS
{
    public class BSENUMS
    {
        /// <summary>
        /// MMX_CLIENT_SYNC.SYNC_TYPE_ID: mobil cihaza eşitlenecek tablo (PL_WEB_API TupKimlikKartiController ile aynı numaralar).
        /// </summary>
        public enum MMX_CLIENT_SYNC_TABLES
        {
            ZEN_TUP_KIMLIK_KARTI = 10,
            ZEN_TUP_GAZ_KULLANIM = 11
        }
    }
}
