/*
 * Keeps identity, access and session fields as public auto-properties with no logic; every member
 * but ID is nullable or a string.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_PERSONEL
    {
        public int ID { get; set; }
        public string PERSONEL_UNVAN { get; set; }
        public string PERSONEL_ADI { get; set; }
        public string PERSONEL_SOYADI { get; set; }
        public string PERSONEL_SIFRE { get; set; }
        public string PERSONEL_MAIL { get; set; }
        /// <summary>
        /// PERSONEL_STATU, PERSONEL_YETKI_TIP and AKTIF are short?, so null is a state separate
        /// from zero.
        /// </summary>
        public short? PERSONEL_STATU { get; set; }
        public string PERSONEL_YETKI { get; set; }
        public short? PERSONEL_YETKI_TIP { get; set; }
        public string PERSONEL_DEVICEID { get; set; }
        public string PERSONEL_SABITID { get; set; }
        public string PERSONEL_UID { get; set; }
        public DateTime? SON_GIRIS_TARIHI { get; set; }
        public string SESSION_ID { get; set; }
        public string GLOBAL_ID { get; set; }
        public short? AKTIF { get; set; }
    }
}
