/*
 * Maps a supplied key, a short FIRMNR and a GAZ_CINSI text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_GAZ_TANK_LISTESI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public short FIRMNR { get; set; }
        public string GAZ_CINSI { get; set; }
    }
}
