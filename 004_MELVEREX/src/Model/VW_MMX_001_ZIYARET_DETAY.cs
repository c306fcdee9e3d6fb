/*
 * Entity Framework entity class with no methods and one row per instance. It is keyed by ID
 * together with SABLON_ADI and mixes reference ids with text columns from the same row.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;


namespace MELVEREX.Model
{
    public class VW_MMX_001_ZIYARET_DETAY
    {
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        [StringLength(250)]
        public string GORUSULEN_YETKILI { get; set; }

        [StringLength(150)]
        public string GORUSULEN_YETKILI_GSM { get; set; }

        public int? TUR_ID { get; set; }

        [StringLength(250)]
        public string ZIYARET_BASLIK { get; set; }

        public int? DURUM_ID { get; set; }

        /// <summary>
        /// ICERIK is capped at 500 characters here, so a 501-character value fails validation on
        /// save.
        /// </summary>
        [StringLength(500)]
        public string ICERIK { get; set; }

        [StringLength(250)]
        public string BASLIK { get; set; }

        public double? LAT { get; set; }

        public double? LNG { get; set; }

        public int? MMX_CLIENT_ID { get; set; }

        public int? SABLON_ID { get; set; }

        /// <summary>
        /// ZIYARET_ID and SABLON_ID are plain int? columns. No navigation property or foreign key
        /// attribute links them to another entity class.
        /// </summary>
        public int? ZIYARET_ID { get; set; }

        public DateTime? TARIH { get; set; }

        [StringLength(50)]
        public string CLIENT_NAME { get; set; }

        /// <summary>
        /// SABLON_ADI, at most 350 characters, is the second key part, so Entity Framework requires
        /// it to be non-null.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(350)]
        public string SABLON_ADI { get; set; }

        public int? CARI_ID { get; set; }

        [StringLength(201)]
        public string CARI_UNVAN { get; set; }

        [StringLength(21)]
        public string CARI_SEHIR { get; set; }

        [StringLength(21)]
        public string CARI_ILCE { get; set; }

        [StringLength(201)]
        public string CARI_ADRES1 { get; set; }

        [StringLength(201)]
        public string CARI_ADRES2 { get; set; }
    }
}
