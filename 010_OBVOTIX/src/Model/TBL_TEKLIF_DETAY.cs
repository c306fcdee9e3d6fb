/*
 * Record of one row's fields with no behaviour: an ID, nullable int references, double amounts and
 * short flags, each settable on its own. Nothing here ties TEKLIF_ID to a TBL_TEKLIF instance.
 * Nothing here checks that the totals agree with BIRIM_FIYAT, MIKTAR, KDV or the INDIRIM fields,
 * and this class does no such arithmetic.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_TEKLIF_DETAY
    {
        public int ID { get; set; }
        public Nullable<int> TEKLIF_ID { get; set; }
        public Nullable<int> URUN_ID { get; set; }
        public Nullable<int> URUN_BIRIM_ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        /// <summary>
        /// DONUSUM1 and DONUSUM2 are plain doubles with no relation enforced between them or to
        /// URUN_BIRIM_ID.
        /// </summary>
        public Nullable<double> DONUSUM1 { get; set; }
        public Nullable<double> DONUSUM2 { get; set; }
        public Nullable<double> BIRIM_FIYAT { get; set; }
        public Nullable<double> MIKTAR { get; set; }
        public Nullable<double> KDV { get; set; }
        /// <summary>
        /// KDV_DAHIL is a short rather than a bool, so it can hold any value from -32768 to 32767
        /// or null, not just two states.
        /// </summary>
        public Nullable<short> KDV_DAHIL { get; set; }
        public Nullable<double> INDIRIM1 { get; set; }
        public Nullable<double> INDIRIM2 { get; set; }
        public Nullable<double> INDIRIM3 { get; set; }
        /// <summary>
        /// DOVIZ is an int while DOVIZ_KUR is a double; neither is checked against the other.
        /// </summary>
        public Nullable<int> DOVIZ { get; set; }
        public Nullable<double> DOVIZ_KUR { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public string ACIKLAMA2 { get; set; }
        public Nullable<double> ISKONTO_TOPLAM { get; set; }
        public Nullable<double> GENEL_TOPLAM { get; set; }
        public Nullable<double> KDV_TOPLAM { get; set; }
        public Nullable<double> ARA_TOPLAM { get; set; }
        public Nullable<double> TOPLAM { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> SIRA { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> SENKRONIZASYON { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
