/*
 * Record keyed by a database-assigned LOGICALREF that links ORDTRANSREF and TRANSREF to a double
 * SHIPPEDAMOUNT and an int SHIPPEDRSRVAMT, so only SHIPPEDAMOUNT can hold fractions.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_STSHIPPEDAMOUNT
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ORDTRANSREF { get; set; }
        public double SHIPPEDAMOUNT { get; set; }
        public int SHIPPEDRSRVAMT { get; set; }
        public int TRANSREF { get; set; }
    }
}
