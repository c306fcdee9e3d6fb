/*
 * Each entry points to a parent through SSS_ID, and many entries may share it.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_SSS_DETAY
    {
        public int ID { get; set; }
        public int? SSS_ID { get; set; }
        public int? PERSONEL_ID { get; set; }
        public string DETAY { get; set; }
        public string DOKUMAN { get; set; }
        public DateTime? TARIH { get; set; }
    }
}
