namespace M120_DAL.Entities.Logo
{
    /// <summary>
    /// Logo cari kartı (LG_001_CLCARD); Web API'ye cari_json olarak gönderilir ve cevapta geri alınır.
    /// LOGICALREF eksi değerli olursa servis yeni kart oluşturur.
    /// </summary>
    public class LG_001_CLCARD
    {
        /// <summary>
        /// Under default JSON serializer settings each property name is the field name sent to and
        /// read back from the service, so renaming one breaks the mapping.
        /// </summary>
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
        public string DEFINITION2 { get; set; }
        public short ISPERSCOMP { get; set; }
        public string TCKNO { get; set; }
        public string TAXNR { get; set; }
        public string NAME { get; set; }
        public string SURNAME { get; set; }
        public string EMAILADDR { get; set; }
        public string TELNRS1 { get; set; }
        public string TELNRS2 { get; set; }
        public string ADDR1 { get; set; }
        public string COUNTRY { get; set; }
        public string CITY { get; set; }
        public string TOWN { get; set; }
        public string INCHARGE { get; set; }
    }
}
