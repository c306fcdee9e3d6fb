/*
 * Holds one record with title, detail text, image reference and start and end dates, plus
 * GRUPKODU, five CLSPECODE fields and CLCYPHCODE as capped strings. Type, AKTIF, timestamps and
 * adding and updating client ids sit alongside as nullable values. No member enforces a relation
 * between any of them.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_DUYURU_HABER
    {
        public MMX_001_DUYURU_HABER()
        {
        }
    
        public int ID { get; set; }
        [StringLength(250)]
        public string BASLIK { get; set; }
        public string DETAY { get; set; }
        /// <summary>
        /// Start and end dates are independent nullable values with no ordering check.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        [StringLength(250)]
        public string GRUPKODU { get; set; }
        /// <summary>
        /// Each of the five CLSPECODE fields and CLCYPHCODE is capped at 51 characters and
        /// validated on its own.
        /// </summary>
        [StringLength(51)]
        public string CLSPECODE1 { get; set; }
        [StringLength(51)]
        public string CLSPECODE2 { get; set; }
        [StringLength(51)]
        public string CLSPECODE3 { get; set; }
        [StringLength(51)]
        public string CLSPECODE4 { get; set; }
        [StringLength(51)]
        public string CLSPECODE5 { get; set; }
        [StringLength(51)]
        public string CLCYPHCODE { get; set; }
        [StringLength(250)]
        public string RESIM { get; set; }
        public Nullable<short> TUR { get; set; }
        /// <summary>
        /// AKTIF is a nullable short, so null is a third state distinct from 0 or 1.
        /// </summary>
        public Nullable<short> AKTIF { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<System.DateTime> SON_GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> EKLEYEN_CLIENT_ID { get; set; }
        public Nullable<int> GUNCELLEYEN_CLIENT_ID { get; set; }
        /// <summary>
        /// These SPEC_FIELD members are capped at 50, not the 250 used by the same names in
        /// MMX_001_01_BELGE_TEMP and MMX_001_01_COLLECTION_PAYMENT.
        /// </summary>
        [StringLength(50)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(50)]
        public string SPEC_FIELD3 { get; set; }
    }
}
