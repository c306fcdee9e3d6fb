/*
 * Keeps one wide record of identity, contact, location and permission fields as auto-properties
 * with no logic; every member but ID is nullable or a reference.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_CARIKART
    {
        public int ID { get; set; }
        public int? BAYI_ID { get; set; }
        /// <summary>
        /// PARENT_ID lets one record refer to another of the same class; nothing here checks that
        /// the target exists or that no cycle forms.
        /// </summary>
        public int? PARENT_ID { get; set; }
        public string LOGO_LISANS_ANAHTARI { get; set; }
        public int? ERPID { get; set; }
        public string KOD { get; set; }
        public string LOGO { get; set; }
        public string UNVAN { get; set; }
        public string YETKILI { get; set; }
        public string EMAIL { get; set; }
        public string GSM { get; set; }
        public string TEL { get; set; }
        public string REFERANS { get; set; }
        public DateTime? KAYITTARIHI { get; set; }
        public DateTime? SONISLEMTARIHI { get; set; }
        /// <summary>
        /// LAT and LNG are separate double? values, so either can be null without the other.
        /// </summary>
        public double? LAT { get; set; }
        public double? LNG { get; set; }
        public string ISTIHBARAT { get; set; }
        public string KULLANICI_ADI { get; set; }
        public string SIFRE { get; set; }
        public string KLASOR { get; set; }
        public DateTime? BA_BASLANGIC { get; set; }
        public DateTime? BA_BITIS { get; set; }
        public string BA_ACIKLAMA { get; set; }
        /// <summary>
        /// These flags are short? rather than bool?, so readers compare against numbers and must
        /// treat null as its own state.
        /// </summary>
        public short? EPOSTA_DOGRULANDI { get; set; }
        public short? UYARI { get; set; }
        public short? UYGULAMA_PAKET_BAZLI_LISANS { get; set; }
        public short? VT_KURULUM_YETKI { get; set; }
        public short? SERVIS_KURULUM_YETKI { get; set; }
        public int? TEMSILCI { get; set; }
        public int? YER_ID { get; set; }
        public string ADRES { get; set; }
        public string IL { get; set; }
        public string ILCE { get; set; }
        public string ULKE { get; set; }
        public int? TUR { get; set; }
        public short? AKTIF { get; set; }
    }
}
