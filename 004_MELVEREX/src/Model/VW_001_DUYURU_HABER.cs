/*
 * Maps announcement-style rows: a title, an optional date range and an optional TUR, plus six
 * client code strings that are kept as raw text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_DUYURU_HABER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// The start and end dates are both nullable, so a range can lack either bound, and any
        /// filter over them has to handle null.
        /// </summary>
        public DateTime? BASLANGIC_TARIHI { get; set; }
        public string BASLIK { get; set; }
        public DateTime? BITIS_TARIHI { get; set; }
        public string CLCYPHCODE { get; set; }
        public string CLSPECODE1 { get; set; }
        public string CLSPECODE2 { get; set; }
        public string CLSPECODE3 { get; set; }
        public string CLSPECODE4 { get; set; }
        public string CLSPECODE5 { get; set; }
        /// <summary>
        /// Optional timestamp, separate from the start and end dates.
        /// </summary>
        public DateTime? ISLEM_TARIHI { get; set; }
        /// <summary>
        /// Nullable, so a row without a TUR value loads as null and not as zero.
        /// </summary>
        public int? TUR { get; set; }
    }
}
