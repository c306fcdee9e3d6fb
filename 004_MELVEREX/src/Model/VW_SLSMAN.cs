/*
 * Maps a supplied key with an int ACTIVE and a short FIRMNR.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_SLSMAN
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ACTIVE { get; set; }
        public short FIRMNR { get; set; }
    }
}
