/*
 * Maps one row keyed by LOGICALREF with client and stock references and stock name; GUN_SAYISI is
 * nullable, so a missing value loads as null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIRA_TEMP
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public int? GUN_SAYISI { get; set; }
        public int STOCKREF { get; set; }
        public string STOK_ADI { get; set; }
    }
}
