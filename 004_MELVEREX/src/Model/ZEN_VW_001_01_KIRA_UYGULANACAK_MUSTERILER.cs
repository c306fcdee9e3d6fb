/*
 * Maps a supplied key with CODE and DEFINITION_ text columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_KIRA_UYGULANACAK_MUSTERILER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string CODE { get; set; }
        public string DEFINITION_ { get; set; }
    }
}
