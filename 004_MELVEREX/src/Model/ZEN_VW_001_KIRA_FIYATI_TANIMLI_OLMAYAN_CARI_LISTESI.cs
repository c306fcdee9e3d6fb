/*
 * Read model keyed by LOGICALREF, with CODE capped at 17 characters and DEFINITION_ at 201; no
 * column is nullable apart from the strings.
 */
namespace MELVEREX.Model
{
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_KIRA_FIYATI_TANIMLI_OLMAYAN_CARI_LISTESI
    {
        [Key]
        public int LOGICALREF { get; set; }
        [StringLength(17)]
        public string CODE { get; set; }
        [StringLength(201)]
        public string DEFINITION_ { get; set; }
    }
}
