/*
 * Maps location entries with a client id and names, a document number, an optional location type,
 * an optional timestamp and an optional user id.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_MMX_CLIENT_LOCATION_DETAILS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// CARI_ID is required, while the location type, the time and the user may each be null.
        /// </summary>
        public int CARI_ID { get; set; }
        public string CARI_UNVAN { get; set; }
        public string CLIENT_NAME { get; set; }
        public string ISLEM_BELGE_NO { get; set; }
        public int? ISLEM_KONUM_TURU_ID { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int? KULLANICI_ID { get; set; }
    }
}
