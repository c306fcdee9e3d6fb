/*
 * Same columns and types as ZEN_VW_001_01_TUP_KIRA, mapped from its own view, so the two entities
 * can be filled and read the same way.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIRA_HEPSI
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public int ODENEN_GUN_TOPLAMI { get; set; }
        public int STOCKREF { get; set; }
        public string STOK_ADI { get; set; }
        public int TOPLAM_KIRA_GUN_SAYISI { get; set; }
    }
}
