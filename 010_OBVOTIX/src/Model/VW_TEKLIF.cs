/*
 * Row with settable properties: a nullable CARIKART_ID with CARIKART_UNVAN, string fields such as
 * BELGE_NO, DIP_NOT and ACIKLAMA, nullable DateTimes for the offer, validity, creation and update
 * dates, and nullable short DURUM, TUR, SENKRONIZASYON and AKTIF values.
 */
namespace OBVOTIX.Model
{
    using System;

    public partial class VW_TEKLIF
    {
        public int ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public string CARIKART_UNVAN { get; set; }
        public string BELGE_NO { get; set; }
        /// <summary>
        /// GUID is typed as a string, not System.Guid, so no format is enforced on it.
        /// </summary>
        public string GUID { get; set; }
        public string DIP_NOT { get; set; }
        public Nullable<System.DateTime> TEKLIF_TARIHI { get; set; }
        public Nullable<System.DateTime> GECERLILIK_TARIHI { get; set; }
        public Nullable<System.DateTime> OLUSTURULMA_TARIHI { get; set; }
        public Nullable<System.DateTime> GUNCELLEME_TARIHI { get; set; }
        public string ACIKLAMA { get; set; }
        public string ACIKLAMA2 { get; set; }
        /// <summary>
        /// The totals are nullable doubles under the same names that VW_TEKLIF_DETAY uses.
        /// </summary>
        public Nullable<double> ISKONTO_TOPLAM { get; set; }
        public Nullable<double> GENEL_TOPLAM { get; set; }
        public Nullable<double> KDV_TOPLAM { get; set; }
        public Nullable<double> ARA_TOPLAM { get; set; }
        public Nullable<double> TOPLAM { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> SENKRONIZASYON { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
