/*
 * Holds one row keyed by ROW_ID that pairs a CARI_ID and salesman fields with TARIH, VADE,
 * GECEN_GUN and three nullable decimals, TUTAR, ODENEN and KALAN.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_AYRINTILI_TAHSILAT_ODEME
    {
        [Key]
        public long? ROW_ID { get; set; }
        [StringLength(201)]
        public string CARI_UNVAN { get; set; }
        [StringLength(17)]
        public string CARI_KODU { get; set; }
        [StringLength(17)]
        public string FISNO { get; set; }
        /// <summary>
        /// Only ROW_ID is the key. The Column(Order) values on SALESMANREF and SALESMAN_NAME set an
        /// order without adding either to the key.
        /// </summary>
        [Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int SALESMANREF { get; set; }
        [Column(Order = 1), StringLength(50)]
        public string SALESMAN_NAME { get; set; }
        /// <summary>
        /// CARI_ID and SALESMANREF are non-nullable, so every row must carry a value for both.
        /// </summary>
        public Int32 CARI_ID { get; set; }
        public DateTime? TARIH { get; set; }
        public DateTime? VADE { get; set; }
        public Int32? GECEN_GUN { get; set; }
        [StringLength(6)]
        public string TURU { get; set; }
        public Int16? MODULENR { get; set; }
        [StringLength(6)]
        public string TIP { get; set; }
        public Int16? SIGN { get; set; }
        public Int16? TRCODE { get; set; }
        public decimal? TUTAR { get; set; }
        public decimal? ODENEN { get; set; }
        public decimal? KALAN { get; set; }
        
    }
}
