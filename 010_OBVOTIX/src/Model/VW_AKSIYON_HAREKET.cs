/*
 * Flat record with no behaviour that joins a set of mostly nullable columns with groups prefixed
 * PERSONEL_ and CARI_. Those groups include non-nullable members, namely PERSONEL_STATU,
 * PERSONEL_YETKI_TIP, CARI_BA_BASLANGIC and CARI_BA_BITIS, which read 0 or DateTime.MinValue when
 * unset rather than null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_AKSIYON_HAREKET
    {
        public int ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> AKSIYON_ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public string ACIKLAMA { get; set; }
        /// <summary>
        /// MUH_TUTAR and MUH_ISKONTO_ORAN are separate doubles; no discounted amount is derived
        /// from them here.
        /// </summary>
        public Nullable<double> MUH_TUTAR { get; set; }
        public Nullable<double> MUH_ISKONTO_ORAN { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string OPSIYON { get; set; }
        public Nullable<short> TUR { get; set; }
        public Nullable<short> DURUM_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string PERSONEL_UNVAN { get; set; }
        public string PERSONEL_MAIL { get; set; }
        /// <summary>
        /// These two shorts are non-nullable, so 0 cannot be told apart from an unset value.
        /// </summary>
        public short PERSONEL_STATU { get; set; }
        public string PERSONEL_YETKI { get; set; }
        public short PERSONEL_YETKI_TIP { get; set; }
        public string PERSONEL_DEVICEID { get; set; }
        public string PERSONEL_SABITID { get; set; }
        public string PERSONEL_UID { get; set; }
        public string CARI_KOD { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_TEL { get; set; }
        public string CARI_GSM { get; set; }
        public string CARI_MAIL { get; set; }
        public string CARI_REFERANS { get; set; }
        public System.DateTime CARI_BA_BASLANGIC { get; set; }
        public System.DateTime CARI_BA_BITIS { get; set; }
    }
}
