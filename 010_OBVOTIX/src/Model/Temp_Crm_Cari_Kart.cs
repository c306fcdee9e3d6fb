/*
 * Record with no ID property, made of strings, two nullable DateTimes and a nullable short.
 * Nothing in it enforces uniqueness, so two instances with equal values cannot be told apart by a
 * key.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class Temp_Crm_Cari_Kart
    {
        public string CARI_TUR_ADI { get; set; }
        public string KOD { get; set; }
        public string UNVAN { get; set; }
        public string BAYI_UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string REFERANS { get; set; }
        /// <summary>
        /// BA_BASLANGIC and BA_BITIS are independent; nothing here requires the first to come
        /// before the second.
        /// </summary>
        public Nullable<System.DateTime> BA_BASLANGIC { get; set; }
        public Nullable<System.DateTime> BA_BITIS { get; set; }
        public string BA_ACIKLAMA { get; set; }
        public string ADRES { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        /// <summary>
        /// AKTIF is a nullable short, not a bool, so it is not limited to two states.
        /// </summary>
        public Nullable<short> AKTIF { get; set; }
        public string BAYI_KOD { get; set; }
        public string BAYI_TEL { get; set; }
        public string BAYI_GSM { get; set; }
        public string TEMSILCI_ADI { get; set; }
        public string TEMSILCI_SOYADI { get; set; }
    }
}
