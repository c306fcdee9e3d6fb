/*
 * Holds dated entries tied to an MMX_001_ZIYARET row through ZIYARET_ID, each with its own title,
 * body, coordinates, client id, DURUM_ID and SABLON_ID.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_ZIYARET_DETAY
    {
        public MMX_001_ZIYARET_DETAY()
        {
        }
    
        public int ID { get; set; }
        /// <summary>
        /// ZIYARET_ID is a plain nullable int with no navigation property, so an entry can exist
        /// with no parent value.
        /// </summary>
        public Nullable<int> ZIYARET_ID { get; set; }
        public Nullable<System.DateTime> TARIH { get; set; }
        [StringLength(250)]
        public string BASLIK { get; set; }
        public string ICERIK { get; set; }
        public Nullable<double> LAT { get; set; }
        public Nullable<double> LNG { get; set; }
        public Nullable<int> MMX_CLIENT_ID { get; set; }
        public Nullable<int> DURUM_ID { get; set; }
        public Nullable<int> SABLON_ID { get; set; }
    }
}
