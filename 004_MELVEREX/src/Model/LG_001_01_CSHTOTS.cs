/*
 * Keyed row of DEBIT and CREDIT doubles tagged by CARDREF, CURRTYP, TOTTYPE, a short DAY_ and a
 * date; only DATE_ can be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CSHTOTS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int CARDREF { get; set; }
        public double CREDIT { get; set; }
        public int CURRTYP { get; set; }
        public DateTime? DATE_ { get; set; }
        public short DAY_ { get; set; }
        public double DEBIT { get; set; }
        public short TOTTYPE { get; set; }
    }
}
