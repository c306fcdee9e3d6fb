/*
 * Pairs two TimeSpan? values with owner keys and no checks; nothing ensures KAPANIS_SAATI comes
 * after ACILIS_SAATI.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_CARIKART_CALISMA_SAATLERI
    {
        public int ID { get; set; }
        public int? GUN_ID { get; set; }
        public TimeSpan? ACILIS_SAATI { get; set; }
        public TimeSpan? KAPANIS_SAATI { get; set; }
        public int? CARI_ID { get; set; }
        public int? LISANS_ID { get; set; }
        public short? AKTIF { get; set; }
    }
}
