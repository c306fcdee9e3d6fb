/*
 * Read model for a database view, mapped with Entity Framework 6 data annotations and carrying no
 * behaviour. Its key is composite across eight columns, ordered 0 to 7, so EF identifies a row
 * only by the full combination of those values. Rows equal in all eight columns resolve to one
 * tracked entity. Nullable properties mirror columns that may be NULL.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_01_TUP_TORSARO_HAREKETLER
    {
        /// <summary>
        /// DatabaseGeneratedOption.None tells EF not to expect the store to generate this value; it
        /// is only the first of the eight key parts.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// StringLength is checked by EF validation, so a value longer than 51 characters fails on
        /// SaveChanges, while reads are not affected.
        /// </summary>
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [StringLength(500)]
        public string SERI_NO { get; set; }
        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string SERI_NO_URETICI { get; set; }
        [Key]
        [Column(Order = 2)]
        [StringLength(250)]
        public string EK_BARKOD { get; set; }
        [Key]
        [Column(Order = 3)]
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        /// <summary>
        /// Both dates may be NULL; reading .Value without checking HasValue throws
        /// InvalidOperationException.
        /// </summary>
        public Nullable<System.DateTime> SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> GELECEK_TEST_TARIHI { get; set; }
        [Key]
        [Column(Order = 4)]
        [StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI { get; set; }
        public Nullable<short> TUP_STOK_AKTIF { get; set; }
        [Key]
        [Column(Order = 5)]
        [StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        public Nullable<System.DateTime> URETIM_TARIHI { get; set; }
        public Nullable<short> TORSARO_GONDERILDI { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        [Key]
        [Column(Order = 6)]
        [StringLength(51)]
        public string HEDEF_DEPO { get; set; }
        [Key]
        [Column(Order = 7)]
        [StringLength(51)]
        public string KAYNAK_DEPO { get; set; }
        /// <summary>
        /// The Guid columns are nullable too, so a missing identifier arrives as null rather than
        /// Guid.Empty.
        /// </summary>
        public Nullable<System.Guid> AKSIYON_ID { get; set; }
        [StringLength(50)]
        public string AKSIYON_TIPI { get; set; }
        public Nullable<System.DateTime> AKSIYON_ZAMANI { get; set; }
        public Nullable<System.DateTime> BEYAN_ZAMANI { get; set; }
        /// <summary>
        /// DOLUM_BASINCI is a decimal?, while ISLETME_BASINCI above is a string, so comparing the
        /// two needs the string parsed first.
        /// </summary>
        public Nullable<decimal> DOLUM_BASINCI { get; set; }
        public Nullable<System.Guid> GAZ_ID { get; set; }
        [StringLength(50)]
        public string TCKVNO { get; set; }
        public Nullable<System.Guid> TESIS_ID { get; set; }
        public Nullable<System.Guid> TUP_ID { get; set; }
    }
}
