/*
 * Flat record with no behaviour or navigation. It puts a first set of mostly nullable columns in
 * one object with prefixed groups: CARI_, PERSONEL_, KISI_, LISANS_, UYGULAMA_, SUREC_,
 * SUREC_ASAMA_ and AKSIYON_TUR_. Unlike the first set, several prefixed value-type members are
 * non-nullable, such as CARI_BA_BASLANGIC, PERSONEL_STATU, KISI_DURUMU, LISANS_ID and
 * SUREC_ASAMA_AKTIF, so they cannot hold null. Being partial, other parts may add members.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_AKSIYON
    {
        public int ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> URUN_HIZMET_ID { get; set; }
        public Nullable<int> URUN_HIZMET_DETAY_ID { get; set; }
        public Nullable<int> CARIKART_ID { get; set; }
        public Nullable<int> CARIKART_PERSONEL_ID { get; set; }
        public Nullable<int> SUREC_ASAMA_ID { get; set; }
        public string KONU { get; set; }
        public string ACIKLAMA { get; set; }
        public Nullable<double> HEDEF_TUTAR { get; set; }
        /// <summary>
        /// MUH_DURUM is a byte, range 0 to 255, unlike the short status members in this class.
        /// </summary>
        public Nullable<byte> MUH_DURUM { get; set; }
        public Nullable<int> MUH_PERSONEL_ID { get; set; }
        public Nullable<System.DateTime> MUH_TARIHI { get; set; }
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string OPSIYON { get; set; }
        public Nullable<short> ONCELIK { get; set; }
        /// <summary>
        /// ATANANLAR and TAKIPCILER are single strings; this class does not parse or split them.
        /// </summary>
        public string ATANANLAR { get; set; }
        public string TAKIPCILER { get; set; }
        public Nullable<short> TIP { get; set; }
        public Nullable<short> AKSIYON_TUR { get; set; }
        public Nullable<short> DURUM_ID { get; set; }
        public Nullable<short> AKTIF { get; set; }
        public string CARI_KOD { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_TEL { get; set; }
        public string CARI_GSM { get; set; }
        public string CARI_MAIL { get; set; }
        public string CARI_REFERANS { get; set; }
        /// <summary>
        /// CARI_BA_BASLANGIC and CARI_BA_BITIS are non-nullable DateTime, so an instance built
        /// without them holds DateTime.MinValue, not null.
        /// </summary>
        public System.DateTime CARI_BA_BASLANGIC { get; set; }
        public System.DateTime CARI_BA_BITIS { get; set; }
        public string PERSONEL_UNVAN { get; set; }
        public string PERSONEL_MAIL { get; set; }
        /// <summary>
        /// PERSONEL_STATU and PERSONEL_YETKI_TIP are non-nullable shorts that default to 0, so a
        /// stored 0 and an unset value look alike.
        /// </summary>
        public short PERSONEL_STATU { get; set; }
        public string PERSONEL_YETKI { get; set; }
        public short PERSONEL_YETKI_TIP { get; set; }
        public string PERSONEL_DEVICEID { get; set; }
        public string PERSONEL_SABITID { get; set; }
        public string PERSONEL_UID { get; set; }
        public string KISI_ADI { get; set; }
        public string KISI_SOYADI { get; set; }
        public string KISI_TELEFON { get; set; }
        public string KISI_BIREYSEL_EPOSTA { get; set; }
        public string KISI_KURUMSAL_EPOSTA { get; set; }
        public string KISI_ADRES { get; set; }
        /// <summary>
        /// KISI_DURUMU is a non-nullable int, reading 0 when unset.
        /// </summary>
        public int KISI_DURUMU { get; set; }
        public string KISI_GOREV { get; set; }
        public string KISI_DEVICEID { get; set; }
        public string KISI_UID { get; set; }
        /// <summary>
        /// LISANS_ID, LISANS_BASLANGIC, LISANS_BITIS, UYGULAMA_ID and SUREC_ID are non-nullable;
        /// when unset they read 0 or DateTime.MinValue.
        /// </summary>
        public int LISANS_ID { get; set; }
        public System.DateTime LISANS_BASLANGIC { get; set; }
        public System.DateTime LISANS_BITIS { get; set; }
        public int UYGULAMA_ID { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public int SUREC_ID { get; set; }
        public string SUREC_ADI { get; set; }
        /// <summary>
        /// SUREC_SIRA is a short, while SUREC_ASAMA_SIRA and AKSIYON_TUR_SIRA are ints, so their
        /// ranges differ.
        /// </summary>
        public Nullable<short> SUREC_SIRA { get; set; }
        public string SUREC_OPSIYON { get; set; }
        public string SUREC_OZEL_ALAN1 { get; set; }
        public Nullable<double> SUREC_OZEL_ALAN2 { get; set; }
        public Nullable<short> SUREC_TUR { get; set; }
        public Nullable<short> SUREC_AKTIF { get; set; }
        public string SUREC_ASAMA_ADI { get; set; }
        public Nullable<int> SUREC_ASAMA_SIRA { get; set; }
        public string SUREC_ASAMA_OPSIYON { get; set; }
        public string SUREC_ASAMA_OZEL_ALAN_1 { get; set; }
        public Nullable<double> SUREC_ASAMA_OZEL_ALAN_2 { get; set; }
        public Nullable<short> SUREC_ASAMA_TUR { get; set; }
        /// <summary>
        /// SUREC_ASAMA_AKTIF is a plain short, while SUREC_AKTIF and AKSIYON_TUR_AKTIF are
        /// nullable.
        /// </summary>
        public short SUREC_ASAMA_AKTIF { get; set; }
        public string AKSIYON_TUR_ADI { get; set; }
        public string AKSIYON_TUR_ACIKLAMA { get; set; }
        public string AKSIYON_TUR_ICON { get; set; }
        public string AKSIYON_TUR_OPSIYON { get; set; }
        public Nullable<int> AKSIYON_TUR_SIRA { get; set; }
        public Nullable<short> AKSIYON_TUR_AKTIF { get; set; }
    }
}
