/*
 * Maps variant rows: code, name and barcode text, plus an optional item reference and total.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_VARYANT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// Both ITEMREF and TOPLAM_MIKTAR are nullable, so a missing value loads as null rather
        /// than zero.
        /// </summary>
        public int? ITEMREF { get; set; }
        public string NAME { get; set; }
        public double? TOPLAM_MIKTAR { get; set; }
        public string VARIANT_BARCODE { get; set; }
    }
}
