/*
 * Read model for a wide view keyed by ID together with GAZ_HAREKET_JSON and MIKTAR, mapped through
 * EF6 data annotations with no behaviour. Almost every other column is Nullable or a length-capped
 * string, so consumers have to check HasValue or null before use. GAZ_HAREKET_JSON has no
 * StringLength, so it maps to an unbounded string, and nothing in this class parses it.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_01_TUP_YASAM_DONGUSU
    {
        /// <summary>
        /// First key part; DatabaseGeneratedOption.None means EF takes the value exactly as the
        /// view returns it.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        /// <summary>
        /// These reference ints are nullable, so a NULL column arrives as null rather than 0, and
        /// reading .Value without HasValue throws.
        /// </summary>
        public Nullable<int> STOK_HAREKET_ID { get; set; }
        public Nullable<int> TUP_KIMLIK_KART_ID { get; set; }
        /// <summary>
        /// The short codes in HAREKET_TIPI are not defined in this class; they are only carried
        /// through as stored.
        /// </summary>
        public Nullable<short> HAREKET_TIPI { get; set; }
        public Nullable<int> DOLUM_ISLEM_ID { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_ID { get; set; }
        [StringLength(500)]
        public string TYD_ACIKLAMA { get; set; }
        public Nullable<int> ISLEM_YAPILAN_CARI_ID { get; set; }
        [StringLength(250)]
        public string ISLEM_PARTI_NO { get; set; }
        [StringLength(201)]
        public string MUSTERI { get; set; }
        public Nullable<int> MUSTERI_ID { get; set; }
        [StringLength(250)]
        public string HAREKET_ADI { get; set; }
        [StringLength(250)]
        public string DOLUM_PARTI_NO { get; set; }
        [StringLength(250)]
        public string DOLUM_SERI_NO { get; set; }
        public Nullable<int> SERI_NO_ARTAN { get; set; }
        [StringLength(500)]
        public string TUP_SERI { get; set; }
        public Nullable<int> TUP_SAHIBI_ID { get; set; }
        public Nullable<int> TUP_STOK_ID { get; set; }
        /// <summary>
        /// The three serial-number variants are separate strings, each capped at 500 characters,
        /// and none is derived from the others here.
        /// </summary>
        [StringLength(500)]
        public string TUP_SERI_NO_ENT { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_TORSARO { get; set; }
        [StringLength(500)]
        public string TUP_SERI_NO_URETICI { get; set; }
        [StringLength(250)]
        public string TUP_EK_BARKOD { get; set; }
        public Nullable<System.DateTime> TUP_URETIM_TARIHI { get; set; }
        public Nullable<System.DateTime> TUP_SON_TEST_TARIHI { get; set; }
        public Nullable<System.DateTime> TUP_GELECEK_TEST_TARIHI { get; set; }
        /// <summary>
        /// Pressures, thickness, weight and volume are strings capped at 50 characters.
        /// double.Parse("12,5", CultureInfo.InvariantCulture) returns 125, because the comma counts
        /// as a group separator, so parse with the culture the data was written in.
        /// </summary>
        [StringLength(50)]
        public string ISLETME_BASINCI { get; set; }
        [StringLength(50)]
        public string TEST_BASINCI { get; set; }
        [StringLength(50)]
        public string STANDART_NO { get; set; }
        [StringLength(50)]
        public string PI_KONTROL { get; set; }
        [StringLength(50)]
        public string TUP_ET_KALINLIGI { get; set; }
        [StringLength(50)]
        public string TUP_AGIRLIK { get; set; }
        [StringLength(50)]
        public string TUP_SU_HACMI { get; set; }
        [StringLength(250)]
        public string TUP_OZELLIK { get; set; }
        [StringLength(250)]
        public string ACIKLAMA { get; set; }
        [StringLength(250)]
        public string SON_TEST_YAPAN_KURULUS { get; set; }
        public Nullable<short> HAREKET_DURUM_ID { get; set; }
        public Nullable<int> SON_DURUM_MUSTERI_ID { get; set; }
        public Nullable<short> SON_DURUM_DEPO_ID { get; set; }
        /// <summary>
        /// Stored as double?, so values are binary floating point; for example 0.1 + 0.2 does not
        /// equal 0.3 exactly.
        /// </summary>
        public Nullable<double> SON_VERILIS_FIYATI { get; set; }
        public Nullable<short> DEPOZITO_DURUMU { get; set; }
        public Nullable<int> URETICI_FIRMA_ID { get; set; }
        [StringLength(250)]
        public string URETICI { get; set; }
        public Nullable<int> SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID { get; set; }
        /// <summary>
        /// A nullable double; arithmetic with a null operand yields null rather than throwing.
        /// </summary>
        public Nullable<double> SON_GIRIS_GAZ_MIKTAR { get; set; }
        [StringLength(250)]
        public string VANA_BAGLANTI { get; set; }
        /// <summary>
        /// Flag-like short? columns whose meaning is not defined here; null is distinct from 0.
        /// </summary>
        public Nullable<short> SIFIR_KULLANILMIS { get; set; }
        public Nullable<short> BARKOD_BASILDI { get; set; }
        public Nullable<short> TUP_AKTIF { get; set; }
        public Nullable<System.DateTime> TUP_ISLEM_TARIHI { get; set; }
        public Nullable<int> TUP_EKLEYEN_KULLANICI_ID { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN { get; set; }
        [StringLength(201)]
        public string URETICI_FIRMA_UNVAN2 { get; set; }
        [StringLength(50)]
        public string ISLEMI_YAPAN_KULLANICI { get; set; }
        public Nullable<int> ISLEMI_YAPAN_KULLANICI_SLSMAN_REF { get; set; }
        [StringLength(51)]
        public string TUP_STOK_ADI { get; set; }
        [StringLength(201)]
        public string TUP_SAHIBI_UNVAN { get; set; }
        [StringLength(51)]
        public string ISLEM_CIKIS_DEPO { get; set; }
        [StringLength(51)]
        public string ISLEM_HEDEF_DEPO { get; set; }
        /// <summary>
        /// The depot numbers come as short? alongside the depot name strings above, so each can be
        /// NULL independently of its name.
        /// </summary>
        public Nullable<short> ISLEM_CIKIS_DEPO_NR { get; set; }
        public Nullable<short> ISLEM_HEDEF_DEPO_NR { get; set; }
        /// <summary>
        /// A key part with no length cap, so row identity depends on the entire JSON text; two rows
        /// that differ only inside the JSON are different entities.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public string GAZ_HAREKET_JSON { get; set; }
        /// <summary>
        /// A non-nullable int and the last key part; if the view returns NULL here, EF throws while
        /// materializing the row.
        /// </summary>
        [Key]
        [Column(Order = 2)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int MIKTAR { get; set; }
    }
}
