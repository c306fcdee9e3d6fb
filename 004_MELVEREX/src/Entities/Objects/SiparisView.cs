/*
 * Flat header-level row of string fields plus one nullable decimal, with no behavior.
 */
namespace MELVEREX.Entities.Objects
{
    public class SiparisView
    {
        public string ADDR1 { get; set; }
        public string ADDR2 { get; set; }
        /// <summary>
        /// The only non-string field; nullable, so an absent value reads as null rather than 0.
        /// </summary>
        public decimal? BAKIYE { get; set; }
        public string CARI_KODU { get; set; }
        public string CITY { get; set; }
        public string CLCARD_DEFINITION { get; set; }
        public string CLCARD_DEFINITION2 { get; set; }
        /// <summary>
        /// Held as a string, not DateTime, so parsing or formatting happens outside this class and
        /// sorting on it compares text.
        /// </summary>
        public string DATE_ { get; set; }
        public string EMAILADDR { get; set; }
        public string FAXNR { get; set; }
        public string FICHENO { get; set; }
        /// <summary>
        /// Six string fields sharing one prefix; nothing here links them or limits their length.
        /// </summary>
        public string GENEL_ACIKLAMA { get; set; }
        public string GENEL_ACIKLAMA2 { get; set; }
        public string GENEL_ACIKLAMA3 { get; set; }
        public string GENEL_ACIKLAMA4 { get; set; }
        public string GENEL_ACIKLAMA5 { get; set; }
        public string GENEL_ACIKLAMA6 { get; set; }
        public string ODEME_TURU { get; set; }
        public string TAXNR { get; set; }
        public string TAXOFFICE { get; set; }
        public string TCKNO { get; set; }
        public string TELNRS1 { get; set; }
        public string TELNRS2 { get; set; }
        public string TOWN { get; set; }
    }
}
