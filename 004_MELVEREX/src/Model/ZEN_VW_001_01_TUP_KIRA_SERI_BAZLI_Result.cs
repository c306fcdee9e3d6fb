/*
 * Maps one result row keyed by LOGICALREF with client reference and title;
 * ODENECEK_GUN_TOPLAMI_SERI_BAZLI is a nullable double, so rows without it load as null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_VW_001_01_TUP_KIRA_SERI_BAZLI_Result
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public double? ODENECEK_GUN_TOPLAMI_SERI_BAZLI { get; set; }
    }
}
