/*
 * Settable properties with no logic; MUHASEBE_DURUM, MUHASEBELESTIREN_PERSONEL_ID and
 * MUHASEBELESTIRME_TARIHI are set independently, so none of them implies the others.
 */
using System;

namespace OBVOTIX.Model
{
    public class TBL_TALEP
    {
        public int ID { get; set; }
        public int? CARI_KART_ID { get; set; }
        public int? PERSONEL_ID { get; set; }
        public int? URUN_HIZMET_ID { get; set; }
        public string KONU { get; set; }
        public string ICERIK { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public string TALEP_OLUSTURAN { get; set; }
        public string TALEP_OLUSTURAN_CEP { get; set; }
        public int? CARIKART_PERSONEL_ID { get; set; }
        public byte? MUHASEBE_DURUM { get; set; }
        public int? MUHASEBELESTIREN_PERSONEL_ID { get; set; }
        public DateTime? MUHASEBELESTIRME_TARIHI { get; set; }
    }
}
