/*
 * Read model for a view row; ID is the key by EF6 naming convention, and
 * DatabaseGeneratedOption.None leaves its value to the view. The numeric and flag columns are
 * nullable, and the unit and type names are strings capped at 11, 51 or 500 characters. There is
 * no behaviour, so any use of the factors happens in the calling code.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;
    
    public partial class ZEN_VW_001_TUP_GAZ_KULLANIM
    {
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int ID { get; set; }
        public Nullable<int> TUP_BIRIM_SET_ID { get; set; }
        public Nullable<int> GAZ_BIRIM_SET_ID { get; set; }
        public Nullable<double> KULLANIM_MIKTARI { get; set; }
        public Nullable<short> LOGO_CARPANI_KULLAN { get; set; }
        /// <summary>
        /// Both factors are double?; multiplying by a null factor yields null, for example 2.0 *
        /// null gives null, not 0.
        /// </summary>
        public Nullable<double> BIRIM_DEGER_CF1 { get; set; }
        public Nullable<double> ANA_BIRIM_DEGER_CF2 { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> ADR_AKTIF { get; set; }
        /// <summary>
        /// OZEL_ALAN1 to OZEL_ALAN5 each have a different type (string, string, short?, DateTime?,
        /// double?), so they cannot be handled as one uniform list.
        /// </summary>
        [StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        [StringLength(500)]
        public string OZEL_ALAN2 { get; set; }
        public Nullable<short> OZEL_ALAN3 { get; set; }
        public Nullable<System.DateTime> OZEL_ALAN4 { get; set; }
        public Nullable<double> OZEL_ALAN5 { get; set; }
        public Nullable<int> TUP_STOK_ID { get; set; }
        public Nullable<int> GAZ_STOK_ID { get; set; }
        [StringLength(11)]
        public string TUP_BIRIM_KODU { get; set; }
        [StringLength(51)]
        public string TUP_BIRIM_ADI { get; set; }
        [StringLength(11)]
        public string GAZ_BIRIM_KODU { get; set; }
        [StringLength(51)]
        public string GAZ_BIRIM_ADI { get; set; }
        [StringLength(51)]
        public string TUP_CINSI { get; set; }
        [StringLength(51)]
        public string GAZ_CINSI { get; set; }
    }
}
