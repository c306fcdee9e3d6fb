/*
 * Flat record with no behaviour. ID, KATEGORI_ID and DERECE are the only non-nullable value types,
 * so they read 0 when unset, while every other member may be null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_CARIKART_HIZMET_NOKTASI
    {
        public int ID { get; set; }
        public Nullable<int> CARI_KART_ID { get; set; }
        public Nullable<int> LISANS_ID { get; set; }
        public string HIZMET_NOKTASI_ADI { get; set; }
        public Nullable<int> YER_ID { get; set; }
        /// <summary>
        /// MIN_TUTAR is a decimal, keeping base-10 amounts exact, and MIN_TUTAR_DOVIZ_TURU is held
        /// separately beside it.
        /// </summary>
        public Nullable<decimal> MIN_TUTAR { get; set; }
        public Nullable<int> MIN_TUTAR_DOVIZ_TURU { get; set; }
        /// <summary>
        /// SERVIS_SURESI_MAX and SERVIS_SURESI_MIN are not checked against each other, so MIN may
        /// exceed MAX.
        /// </summary>
        public Nullable<double> SERVIS_SURESI_MAX { get; set; }
        public Nullable<double> SERVIS_SURESI_MIN { get; set; }
        public Nullable<short> SERVIS_SURESI_ZAMAN_BICIMI { get; set; }
        public string SERVIS_SURESI_ZAMAN_BICIM_ADI { get; set; }
        public string ADRES { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string KOD { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string TEL { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string LOGO { get; set; }
        public Nullable<int> UYGULAMA_PAKET_ID { get; set; }
        public string KATEGORI_ADI { get; set; }
        public int KATEGORI_ID { get; set; }
        public double DERECE { get; set; }
        public string FIRMA_SERVIS_ADRESI { get; set; }
        /// <summary>
        /// DURUM is a nullable bool with three states: true, false or null.
        /// </summary>
        public Nullable<bool> DURUM { get; set; }
    }
}
