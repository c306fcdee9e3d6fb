/*
 * Stores text and a timestamp between KAYNAK_ID and HEDEF_ID; both keys are nullable and
 * independent, and no logic runs.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_MESAJ
    {
        public int ID { get; set; }
        public int? KAYNAK_ID { get; set; }
        public int? HEDEF_ID { get; set; }
        public string MESAJ { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public string GLOBAL_ID { get; set; }
        public string UID { get; set; }
        public short? TUR { get; set; }
        public short? AKTIF { get; set; }
    }
}
