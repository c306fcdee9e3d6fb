/*
 * Keeps one record as public auto-properties with no logic; all members except ID are nullable or
 * references.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_CARIKART_PERSONEL
    {
        public int ID { get; set; }
        /// <summary>
        /// CARI_KART_ID and CARIKART_ID are two independent properties; setting one leaves the
        /// other unchanged.
        /// </summary>
        public int? CARI_KART_ID { get; set; }
        public int? CARIKART_ID { get; set; }
        public string AD { get; set; }
        public string SOYAD { get; set; }
        public string ADRES { get; set; }
        public string TELEFON { get; set; }
        public string KURUMSAL_EPOSTA { get; set; }
        public string BIREYSEL_EPOSTA { get; set; }
        public string SIFRE { get; set; }
        public string GOREV { get; set; }
        public DateTime? DOGUM_TARIHI { get; set; }
        /// <summary>
        /// byte[] is a reference type, so it starts null and the getter returns the same array the
        /// setter received.
        /// </summary>
        public byte[] RESIM { get; set; }
        public int? DURUMU { get; set; }
        public string DEVICEID { get; set; }
        public string UID { get; set; }
        public short? AKTIF { get; set; }
    }
}
