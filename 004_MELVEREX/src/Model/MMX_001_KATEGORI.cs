/*
 * Holds one record with a name, a short and a long description and several code strings, keyed by
 * ID. KATEGORI_ID, CULTURE and PARENT_ID are ordinary nullable columns, with no navigation
 * property or uniqueness rule declared, so repeated values are allowed.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_KATEGORI
    {
        public MMX_001_KATEGORI()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        [StringLength(10)]
        public string CULTURE { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        [StringLength(250)]
        public string ADI { get; set; }
        /// <summary>
        /// KISA_ACIKLAMA is capped at 4000 characters, while ACIKLAMA below has no cap.
        /// </summary>
        [StringLength(4000)]
        public string KISA_ACIKLAMA { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<int> CHARSET_REF { get; set; }
        /// <summary>
        /// Code caps differ: YETKI_KODU and OZEL_KOD1 to OZEL_KOD3 allow 50 characters, and the
        /// three CARI_ fields allow 250.
        /// </summary>
        [StringLength(50)]
        public string YETKI_KODU { get; set; }
        [StringLength(250)]
        public string CARI_KOD { get; set; }
        [StringLength(250)]
        public string CARI_SPECODE { get; set; }
        [StringLength(250)]
        public string CARI_YETKI_KODU { get; set; }
        [StringLength(50)]
        public string OZEL_KOD1 { get; set; }
        [StringLength(50)]
        public string OZEL_KOD2 { get; set; }
        [StringLength(50)]
        public string OZEL_KOD3 { get; set; }
    }
}
