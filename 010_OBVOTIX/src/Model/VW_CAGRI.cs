/*
 * Flat record with no behaviour that merges a first group of nullable columns with groups prefixed
 * CARI_, KISI_, AKSIYON_ and PERSONEL_. CARIKART_ID, KISI_ID and PERSONEL_ID are non-nullable
 * ints, unlike AKSIYON_ID and KULLANICI_ID. So an unset value in those three reads 0 instead of
 * null, and a 0 there cannot be told apart from a missing reference.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_CAGRI
    {
        public int ID { get; set; }
        public Nullable<int> AKSIYON_ID { get; set; }
        public string DEVICE_ID { get; set; }
        public string ADI { get; set; }
        public string FIRMA { get; set; }
        public string IP_ADDRESS { get; set; }
        /// <summary>
        /// PORT is a nullable int with no range check.
        /// </summary>
        public Nullable<int> PORT { get; set; }
        /// <summary>
        /// SURE is stored as a nullable int beside BASLANGIC_TARIHI and BITIS_TARIHI and is not
        /// computed from them here, so the three can disagree.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        public Nullable<int> SURE { get; set; }
        public string ARAYAN { get; set; }
        public string ARANAN { get; set; }
        public Nullable<int> KULLANICI_ID { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<short> TUR_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public int CARIKART_ID { get; set; }
        public string CARI_KOD { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_TEL { get; set; }
        public string CARI_GSM { get; set; }
        public string CARI_MAIL { get; set; }
        public string CARI_REFERANS { get; set; }
        /// <summary>
        /// CARI_BA_BASLANGIC and CARI_BA_BITIS, like KISI_DURUMU, PERSONEL_STATU and
        /// PERSONEL_YETKI_TIP, are non-nullable value types that read DateTime.MinValue or 0 when
        /// unset.
        /// </summary>
        public System.DateTime CARI_BA_BASLANGIC { get; set; }
        public System.DateTime CARI_BA_BITIS { get; set; }
        public int KISI_ID { get; set; }
        public string KISI_ADI { get; set; }
        public string KISI_SOYADI { get; set; }
        public string KISI_TELEFON { get; set; }
        public string KISI_BIREYSEL_EPOSTA { get; set; }
        public string KISI_KURUMSAL_EPOSTA { get; set; }
        public string KISI_ADRES { get; set; }
        public int KISI_DURUMU { get; set; }
        public string KISI_GOREV { get; set; }
        public string KISI_DEVICEID { get; set; }
        public string KISI_UID { get; set; }
        public string AKSIYON_KONU { get; set; }
        public string AKSIYON_ACIKLAMA { get; set; }
        public int PERSONEL_ID { get; set; }
        public string PERSONEL_UNVAN { get; set; }
        public string PERSONEL_MAIL { get; set; }
        public short PERSONEL_STATU { get; set; }
        public string PERSONEL_YETKI { get; set; }
        public short PERSONEL_YETKI_TIP { get; set; }
        public string PERSONEL_DEVICEID { get; set; }
        public string PERSONEL_SABITID { get; set; }
        public string PERSONEL_UID { get; set; }
    }
}
