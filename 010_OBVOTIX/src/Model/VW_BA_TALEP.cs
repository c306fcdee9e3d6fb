/*
 * Flat record with no behaviour. Besides ID, only TALEP_DURUM_ID and TALEP_SON_ISLEM_TARIHI are
 * non-nullable, so they read 0 and DateTime.MinValue when unset.
 */
namespace OBVOTIX.Model
{
    using System;
    
    public partial class VW_BA_TALEP
    {
        public int ID { get; set; }
        public Nullable<int> CARI_KART_ID { get; set; }
        public Nullable<int> PERSONEL_ID { get; set; }
        public Nullable<int> URUN_HIZMET_ID { get; set; }
        public string KONU { get; set; }
        public string ICERIK { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public string TALEP_OLUSTURAN { get; set; }
        public string TALEP_OLUSTURAN_CEP { get; set; }
        public string UYGULAMA_ADI { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CARI_ADRES { get; set; }
        public string CARI_TEL { get; set; }
        public string CARI_MAIL { get; set; }
        public string CARI_GSM { get; set; }
        /// <summary>
        /// TALEP_DURUM text and TALEP_DURUM_ID are separate properties with no consistency check
        /// between them.
        /// </summary>
        public string TALEP_DURUM { get; set; }
        public int TALEP_DURUM_ID { get; set; }
        public System.DateTime TALEP_SON_ISLEM_TARIHI { get; set; }
        public string ISLEM_PERSONELI { get; set; }
    }
}
