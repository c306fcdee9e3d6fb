/*
 * Stores one record with a capped title, unbounded body text, a start and end date and several
 * JSON arrays kept as plain strings. The arrays are neither parsed nor checked here, so their
 * shape is fixed only by the code that reads and writes them.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_BILDIRIM
    {
        public MMX_001_BILDIRIM()
        {
        }
    
        public int ID { get; set; }
        public Nullable<short> TUR { get; set; }
        [StringLength(250)]
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        /// <summary>
        /// BASLANGIC_TARIHI and BITIS_TARIHI are independent nullable dates; nothing here requires
        /// the start to come before the end.
        /// </summary>
        public Nullable<System.DateTime> BASLANGIC_TARIHI { get; set; }
        public Nullable<System.DateTime> BITIS_TARIHI { get; set; }
        public string MODUL_JSON_ARRAY { get; set; }
        public string MMX_CLIENT_JSON_ARRAY { get; set; }
        /// <summary>
        /// Both AUTH arrays are capped at 200 characters while the other JSON arrays are unbounded,
        /// so a long auth array fails validation where an equally long client array would not.
        /// </summary>
        [StringLength(200)]
        public string MMX_CLIENT_AUTH_JSON_ARRAY { get; set; }
        public string GONDERILECEK_MMX_CLIENT_JSON_ARRAY { get; set; }
        [StringLength(200)]
        public string GONDERILECEK_MMX_CLIENT_AUTH_JSON_ARRAY { get; set; }
        public string GONDERILECEK_CARI_GRUP_JSON_ARRAY { get; set; }
        public string GONDERILECEK_CARI_ID_JSON_ARRAY { get; set; }
        public Nullable<int> ISLEMI_YAPAN_MMX_CLIENT_ID { get; set; }
        [StringLength(500)]
        public string OZEL_ALAN1 { get; set; }
        /// <summary>
        /// OZEL_ALAN1 is text capped at 500, while OZEL_ALAN2 is a nullable double.
        /// </summary>
        public Nullable<double> OZEL_ALAN2 { get; set; }
    }
}
