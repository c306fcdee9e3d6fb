/*
 * Holds one row with a composite key of PK_ID then CARI_ID, neither generated by the database,
 * plus FATURA_SAYISI, AY, YIL, a double KDV_HARIC_TUTAR and a two-character BA_BS.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_BA_BS
    {
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long PK_ID { get; set; }
        public int? FATURA_SAYISI { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int CARI_ID { get; set; }
        [StringLength(7)]
        public string AY_ADI { get; set; }
        public int? AY { get; set; }
        public int? YIL { get; set; }
        public double? KDV_HARIC_TUTAR { get; set; }
        [StringLength(2)]
        public string BA_BS { get; set; }
        
    }
}
