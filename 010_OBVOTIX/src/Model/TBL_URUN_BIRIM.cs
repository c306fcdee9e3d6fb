/*
 * Holds one record's values with no logic. The five BARKOD strings are separate properties, so
 * nothing here prevents duplicates among them or empty ones.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_URUN_BIRIM
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> BIRIM_DETAY_ID { get; set; }
        public string BARKOD1 { get; set; }
        public string BARKOD2 { get; set; }
        public string BARKOD3 { get; set; }
        public string BARKOD4 { get; set; }
        public string BARKOD5 { get; set; }
        /// <summary>
        /// GENISLIK, UZUNLUK, AGIRLIK and HACIM are independent nullable doubles; HACIM is not
        /// derived from the other three here.
        /// </summary>
        public Nullable<double> GENISLIK { get; set; }
        public Nullable<double> UZUNLUK { get; set; }
        public Nullable<double> AGIRLIK { get; set; }
        public Nullable<double> HACIM { get; set; }
        /// <summary>
        /// OZEL_ALAN1 is text, while OZEL_ALAN2 is a nullable double.
        /// </summary>
        public string OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
