/*
 * Record of one entry with no logic; ID is the only non-nullable member, so every other member
 * starts null.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class TBL_UZAK_DESTEK
    {
        public int ID { get; set; }
        public Nullable<int> AKSIYON_ID { get; set; }
        public string UID { get; set; }
        public string DEVICEID { get; set; }
        public string IP { get; set; }
        public string BAGLANTI_YONU { get; set; }
        public string KISI_UID { get; set; }
        public string KISI_DEVICEID { get; set; }
        public string KISI_IP { get; set; }
        /// <summary>
        /// BAGLANTI_TARIHI is a nullable DateTime and BAGLANTI_SURESI a nullable TimeSpan; the
        /// duration is stored, not computed from a start and an end.
        /// </summary>
        public Nullable<System.DateTime> BAGLANTI_TARIHI { get; set; }
        public Nullable<System.TimeSpan> BAGLANTI_SURESI { get; set; }
        public string BAGLANTI_ACIKLAMA { get; set; }
        public string OZEL_ALAN_1 { get; set; }
        public string OZEL_ALAN_2 { get; set; }
        public string OZEL_ALAN_3 { get; set; }
        /// <summary>
        /// TUR_ID, DURUM and AKTIF are shorts, null when unset.
        /// </summary>
        public Nullable<short> TUR_ID { get; set; }
        public Nullable<short> DURUM { get; set; }
        public Nullable<short> AKTIF { get; set; }
    }
}
