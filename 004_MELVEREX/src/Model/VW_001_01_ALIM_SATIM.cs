/*
 * Holds one row with six nullable decimal totals alongside TUR, TUR_ID, SALESMANREF, AY, YIL and
 * CLIENT_NAME, identified by ROW_ID.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_ALIM_SATIM
    {
        [Key]
        public long? ROW_ID { get; set; }
        /// <summary>
        /// Only ROW_ID carries [Key]. Column(Order) on TUR, TUR_ID and SALESMANREF sets a column
        /// order but adds none of them to the key.
        /// </summary>
        [Column(Order = 0), StringLength(8)]
        public string TUR { get; set; }
        [Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int TUR_ID { get; set; }
        public Int32? AY { get; set; }
        public Int32? YIL { get; set; }
        public decimal? ARA_TOPLAM { get; set; }
        public decimal? INDIRIM_TOPLAM { get; set; }
        public decimal? TOPLAM { get; set; }
        public decimal? KDV_TOPLAM { get; set; }
        public decimal? GENEL_TOPLAM { get; set; }
        public decimal? IADE_TOPLAM { get; set; }
        [Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SALESMANREF { get; set; }
        [StringLength(50)]
        public string CLIENT_NAME { get; set; }
        
    }
}
