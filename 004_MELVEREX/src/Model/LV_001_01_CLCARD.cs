/*
 * Maps LV_001_01_CLCARD rows of code, text and debit/credit columns by a LOGICALREF key that the
 * database does not generate.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LV_001_01_CLCARD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARDTYPE { get; set; }
        public string CITY { get; set; }
        public string CODE { get; set; }
        /// <summary>
        /// CREDIT and DEBIT are nullable doubles, so a row with no amount reads as null rather than
        /// 0; any sum or difference of the two must handle that.
        /// </summary>
        public double? CREDIT { get; set; }
        public string CYPHCODE { get; set; }
        public double? DEBIT { get; set; }
        public string DEFINITION_ { get; set; }
        public string SPECODE { get; set; }
    }
}
