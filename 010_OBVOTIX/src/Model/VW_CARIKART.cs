/*
 * Flat record with no behaviour. ID is the only non-nullable member, followed by many nullable
 * columns and then the BAYI_, TEMSILCI_ and CARI_TUR_ADI strings, all of which start null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_CARIKART
    {
        public int ID { get; set; }
        public Nullable<int> BAYI_ID { get; set; }
        public Nullable<int> PARENT_ID { get; set; }
        public string LOGO_LISANS_ANAHTARI { get; set; }
        public Nullable<int> ERPID { get; set; }
        public string KOD { get; set; }
        public string LOGO { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string REFERANS { get; set; }
        public Nullable<System.DateTime> KAYITTARIHI { get; set; }
        public Nullable<System.DateTime> SONISLEMTARIHI { get; set; }
        /// <summary>
        /// LAT and LNG are independent nullable doubles; nothing here checks their ranges or that
        /// both are set together.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public string ISTIHBARAT { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string KLASOR { get; set; }
        public Nullable<System.DateTime> BA_BASLANGIC { get; set; }
        public Nullable<System.DateTime> BA_BITIS { get; set; }
        public string BA_ACIKLAMA { get; set; }
        /// <summary>
        /// EPOSTA_DOGRULANDI, UYARI, UYGULAMA_PAKET_BAZLI_LISANS, VT_KURULUM_YETKI and
        /// SERVIS_KURULUM_YETKI are nullable shorts rather than bools, so each can hold more than
        /// two values.
        /// </summary>
        public Nullable<short> EPOSTA_DOGRULANDI { get; set; }
        public Nullable<short> UYARI { get; set; }
        public Nullable<short> UYGULAMA_PAKET_BAZLI_LISANS { get; set; }
        public Nullable<short> VT_KURULUM_YETKI { get; set; }
        public Nullable<short> SERVIS_KURULUM_YETKI { get; set; }
        /// <summary>
        /// TEMSILCI is a nullable int, while TEMSILCI_ADI and TEMSILCI_SOYADI are separate strings
        /// with no link enforced here.
        /// </summary>
        public Nullable<int> TEMSILCI { get; set; }
        public Nullable<int> YER_ID { get; set; }
        public string ADRES { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public string ULKE { get; set; }
        /// <summary>
        /// TUR is a nullable int here, unlike the short TUR members in other classes of this model.
        /// </summary>
        public Nullable<int> TUR { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string BAYI_KOD { get; set; }
        public string BAYI_UNVAN { get; set; }
        public string BAYI_TEL { get; set; }
        public string BAYI_GSM { get; set; }
        public string TEMSILCI_ADI { get; set; }
        public string TEMSILCI_SOYADI { get; set; }
        public string CARI_TUR_ADI { get; set; }
    }
}
