/*
 * Keeps SAYFA_ID separate from ID and adds a CULTURE string, so one SAYFA_ID may recur across
 * records; PARENT_ID allows nesting.
 */
namespace OBVOTIX.Model
{
    public class TBL_SAYFA
    {
        public int ID { get; set; }
        public int? SAYFA_ID { get; set; }
        public string CULTURE { get; set; }
        public int? UYGULAMA_ID { get; set; }
        public int? PARENT_ID { get; set; }
        public string ADI { get; set; }
        public string TS_KOMPONENT { get; set; }
        public string FA_ICON { get; set; }
        public string ION_ICON { get; set; }
        public short? OZEL_SAYFA { get; set; }
        public short? ANASAYFADA_GOSTER { get; set; }
        public string SAYFA_CLASS { get; set; }
        public short? AKTIF { get; set; }
        /// <summary>
        /// SIRA is int?, so sorting code must decide where records with a null SIRA go.
        /// </summary>
        public int? SIRA { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public bool? OZEL_ALAN2 { get; set; }
        public double? OZEL_ALAN3 { get; set; }
    }
}
