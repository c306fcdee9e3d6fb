/*
 * Records one dated entry for a CARI_ID and MMX_CLIENT_ID with a title, body text, coordinates, a
 * type id, a contact name and phone, and a nullable ROTA flag.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_ZIYARET
    {
        public MMX_001_ZIYARET()
        {
        }
    
        public int ID { get; set; }
        public Nullable<int> CARI_ID { get; set; }
        public Nullable<int> MMX_CLIENT_ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        [StringLength(250)]
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        /// <summary>
        /// LAT and LNG are separate nullable doubles, so one can be set without the other, and no
        /// range check applies.
        /// </summary>
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<int> TUR_ID { get; set; }
        [StringLength(250)]
        public string GORUSULEN_YETKILI { get; set; }
        /// <summary>
        /// The phone field is capped at 150 characters, and the name field above at 250.
        /// </summary>
        [StringLength(150)]
        public string GORUSULEN_YETKILI_GSM { get; set; }
        public Nullable<bool> ROTA { get; set; }
        /// <summary>
        /// These SPEC_FIELD members have no length cap, unlike the same names in other models.
        /// </summary>
        public string SPEC_FIELD1 { get; set; }
        public string SPEC_FIELD2 { get; set; }
        public string SPEC_FIELD3 { get; set; }
    }
}
