/*
 * Flattens one row per line, with a date range, ACTIVE and PRIORITY, plus the client code, the
 * client codes SPECODE to SPECODE5 and the material code, all as strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_KAMPANYA_DETAY
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public DateTime? BEGDATE { get; set; }
        /// <summary>
        /// These are plain text with no length or format attributes.
        /// </summary>
        public string CARI_KODU { get; set; }
        public string CARI_SPECODE { get; set; }
        public string CARI_SPECODE2 { get; set; }
        public string CARI_SPECODE3 { get; set; }
        public string CARI_SPECODE4 { get; set; }
        public string CARI_SPECODE5 { get; set; }
        public DateTime? ENDDATE { get; set; }
        /// <summary>
        /// LINENR here is an int, unlike the string LINENR in the item assignment entity.
        /// </summary>
        public int LINENR { get; set; }
        public string MALZEME_KODU { get; set; }
        public string PRIORITY { get; set; }
    }
}
