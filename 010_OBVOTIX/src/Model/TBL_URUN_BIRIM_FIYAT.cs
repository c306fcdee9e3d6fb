/*
 * Auto-property record with no behaviour; ID alone is non-nullable, so every other member starts
 * null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_URUN_BIRIM_FIYAT
    {
        public int ID { get; set; }
        public Nullable<int> ERP_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public string KOD { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// CARI_KOD, CARI_OZEL_KOD and CARI_TUR sit together, but nothing here requires any of them
        /// to be set.
        /// </summary>
        public string CARI_KOD { get; set; }
        public string CARI_OZEL_KOD { get; set; }
        public Nullable<short> CARI_TUR { get; set; }
        /// <summary>
        /// FIYAT is a nullable double. KDV_DAHIL, DOVIZ_TUR, ONCELIK and DONUSUM are shorts, so
        /// each admits any value from -32768 to 32767 or null.
        /// </summary>
        public Nullable<double> FIYAT { get; set; }
        public Nullable<short> KDV_DAHIL { get; set; }
        public Nullable<short> DOVIZ_TUR { get; set; }
        public Nullable<short> ONCELIK { get; set; }
        public Nullable<short> DONUSUM { get; set; }
        /// <summary>
        /// This class does not apply INDIRIM1 or INDIRIM2 to FIYAT.
        /// </summary>
        public Nullable<double> INDIRIM1 { get; set; }
        public Nullable<double> INDIRIM2 { get; set; }
        public string OZEL_ALAN1 { get; set; }
        public Nullable<double> OZEL_ALAN2 { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
