/*
 * Stores start and end times, two parties and a device endpoint as settable properties; nothing
 * derives SURE from the two dates, so callers must keep them consistent.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_CAGRI
    {
        public int ID { get; set; }
        public int? AKSIYON_ID { get; set; }
        public string DEVICE_ID { get; set; }
        public string ADI { get; set; }
        public string FIRMA { get; set; }
        public string IP_ADDRESS { get; set; }
        /// <summary>
        /// PORT is int?, so null rather than 0 marks an unset value.
        /// </summary>
        public int? PORT { get; set; }
        public DateTime? BASLANGIC_TARIHI { get; set; }
        public DateTime? BITIS_TARIHI { get; set; }
        public int? SURE { get; set; }
        public string ARAYAN { get; set; }
        public string ARANAN { get; set; }
        public int? KULLANICI_ID { get; set; }
        public short? TUR_ID { get; set; }
        public short? DURUM { get; set; }
        public short? AKTIF { get; set; }
    }
}
