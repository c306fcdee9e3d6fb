/*
 * Flat property bag for one record with no methods. ID is the only non-nullable member, and
 * ERP_ID, BIRIM_ID and KATEGORI_ID are independent nullable ints.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_URUN
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public Nullable<int> BIRIM_ID { get; set; }
        public Nullable<int> KATEGORI_ID { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        public string ACIKLAMA2 { get; set; }
        public string RESIM_URL { get; set; }
        /// <summary>
        /// KDV is a nullable double with no range check.
        /// </summary>
        public Nullable<double> KDV { get; set; }
        public string GRUP_KODU { get; set; }
        public string MARKA_KODU { get; set; }
        /// <summary>
        /// OZEL_KOD1 is a string but OZEL_KOD2 a nullable double, so the two cannot hold the same
        /// kinds of value.
        /// </summary>
        public string OZEL_KOD1 { get; set; }
        public Nullable<double> OZEL_KOD2 { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
