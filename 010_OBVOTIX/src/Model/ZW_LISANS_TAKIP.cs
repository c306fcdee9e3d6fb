/*
 * Row type for the ZW_LISANS_TAKIP set of the context: flat text columns plus a nullable short
 * AKTIF, a nullable day count and a nullable date range, so every column may come back null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class ZW_LISANS_TAKIP
    {
        public string CARI_TUR_ADI { get; set; }
        public string KOD { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string TEMSILCI_ADI { get; set; }
        public string TEMSILCI_SOYADI { get; set; }
        public string IL { get; set; }
        public string BAYI_UNVAN { get; set; }
        public string BAYI_TEL { get; set; }
        public string BAYI_GSM { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public string PAKET_ADI { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string LISANSTURU { get; set; }
        /// <summary>
        /// KALAN_GUN is read as the view returns it; nothing in this class computes it from the two
        /// dates below.
        /// </summary>
        public Nullable<int> KALAN_GUN { get; set; }
        public Nullable<System.DateTime> LISANS_BASLANGIC { get; set; }
        public Nullable<System.DateTime> LISANS_BITIS { get; set; }
    }
}
