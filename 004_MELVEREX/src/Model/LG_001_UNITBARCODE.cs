/*
 * Maps LG_001_UNITBARCODE rows: a barcode string tied to item, unit and variant references, keyed
 * by a database-generated LOGICALREF.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_UNITBARCODE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// BARCODE is the only text column here; each reference and TYP below is a non-nullable int
        /// that reads 0 when unset.
        /// </summary>
        public string BARCODE { get; set; }
        public int ITEMREF { get; set; }
        public int ITMUNITAREF { get; set; }
        public int TYP { get; set; }
        public int UNITLINEREF { get; set; }
        public int VARIANTREF { get; set; }
        public int WBARCODESHIFT { get; set; }
    }
}
