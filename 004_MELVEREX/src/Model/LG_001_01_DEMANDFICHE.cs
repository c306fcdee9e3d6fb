/*
 * Keyed row with a nullable date, a FICHENO string, an int SOURCEINDEX and a nullable short
 * STATUS; LOGICALREF comes from the database.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_DEMANDFICHE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public string FICHENO { get; set; }
        public int SOURCEINDEX { get; set; }
        public short? STATUS { get; set; }
    }
}
