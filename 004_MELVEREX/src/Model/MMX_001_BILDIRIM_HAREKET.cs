/*
 * Records one entry that points at an MMX_001_BILDIRIM row through the nullable BILDIRIM_ID. Each
 * entry carries GONDEREN_ and ALAN_ ids, type, module, status, text and JSON data.
 */
namespace MELVEREX.Model
{
    using System;
    
    public class MMX_001_BILDIRIM_HAREKET
    {
        public MMX_001_BILDIRIM_HAREKET()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> BILDIRIM_ID { get; set; }
        public Nullable<int> GONDEREN_MMX_CLIENT_ID { get; set; }
        public Nullable<int> ALAN_MMX_CLIENT_ID { get; set; }
        public Nullable<int> ALAN_CARI_ID { get; set; }
        public Nullable<short> TUR_ID { get; set; }
        public Nullable<short> MODUL_ID { get; set; }
        /// <summary>
        /// BASLIK and ICERIK have no length cap here, unlike the 250-character BASLIK on
        /// MMX_001_BILDIRIM, so a copied title is never rejected by this class.
        /// </summary>
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        public Nullable<System.DateTime> ISLEM_TARIHI { get; set; }
        public Nullable<short> DURUMU { get; set; }
        public string JSON_DATA { get; set; }
    }
}
