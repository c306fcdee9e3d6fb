/*
 * Keeps one record as public auto-properties with no checks; every member but ID is nullable or a
 * string.
 */
namespace OBVOTIX.Model
{
    public class TBL_KULLANICI
    {
        public int ID { get; set; }
        public string AD { get; set; }
        public string SOYAD { get; set; }
        public string UNVAN { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public short? AKTIF { get; set; }
        public int? UYGULAMA_ID { get; set; }
        public string TEL1 { get; set; }
        public string TEL2 { get; set; }
        public string E_POSTA { get; set; }
        /// <summary>
        /// EXTERNAL_LOGIN_ID and EXTERNAL_LOGIN_TYPE are independent, and nothing requires both to
        /// be set together.
        /// </summary>
        public string EXTERNAL_LOGIN_ID { get; set; }
        public short? EXTERNAL_LOGIN_TYPE { get; set; }
    }
}
