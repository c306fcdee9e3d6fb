/*
 * Record keyed by a database-assigned LOGICALREF, with a CODE string, nullable BEGDATE and
 * ENDDATE, and nullable short ACTIVE and PRIORITY values, so null stays distinct from zero.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_CAMPAIGN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public short? ACTIVE { get; set; }
        public DateTime? BEGDATE { get; set; }
        public string CODE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public short? PRIORITY { get; set; }
    }
}
