/*
 * Entity Framework entity class with no methods: each instance carries one row, and each public
 * property maps to one column. Every column except ID is nullable, so code that reads the double?,
 * int? and DateTime? values must handle null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;




namespace MELVEREX.Model
{
    public class VW_CLIENT_GEPOS_DETAILS
    {
        /// <summary>
        /// ID has no [Key] attribute, but Entity Framework's case-insensitive naming convention
        /// makes it the key. DatabaseGeneratedOption.None means the value assigned in code is
        /// stored rather than one generated by the database.
        /// </summary>
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }

        public int? KULLANICI_ID { get; set; }

        public double? ENLEM { get; set; }

        public double? BOYLAM { get; set; }

        public double? RAKIM { get; set; }

        public double? DOGRULUK { get; set; }

        public double? RAKIM_DOGRULUK { get; set; }

        public double? HIZ { get; set; }

        public DateTime? ISLEM_TARIHI { get; set; }

        public double? BASLIK { get; set; }

        public int? KONUM_TURU { get; set; }

        public double? ZAMAN_DAMGASI { get; set; }

        [StringLength(201)]
        public string CARI_UNVAN { get; set; }

        [StringLength(51)]
        public string CARI_TEL { get; set; }

        [StringLength(201)]
        public string CARI_ADRES1 { get; set; }

        [StringLength(201)]
        public string CARI_ADRES2 { get; set; }

        [StringLength(51)]
        public string KULLANICI_BILGISI { get; set; }

        [StringLength(50)]
        public string CLI_RENK { get; set; }

        [StringLength(250)]
        public string KONUM_TUR_ADI { get; set; }

        [StringLength(50)]
        public string KONUM_TUR_CSS_CLASS { get; set; }
    }
}
