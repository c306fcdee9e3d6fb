/*
 * Text fields, a DateTime? and a nullable status key; the CARI_* values are stored as strings, not
 * as a key to another record.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_FIRSAT
    {
        public int ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_TEL { get; set; }
        public string CARI_POSTA { get; set; }
        public string CARI_IL_ILCE { get; set; }
        public string URUN_BILGISI { get; set; }
        public string ACIKLAMA { get; set; }
        public DateTime? TARIH { get; set; }
        public int? SON_DURUM_ID { get; set; }
    }
}
