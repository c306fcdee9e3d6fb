/*
 * Entity keyed by a non-generated LOGICALREF with BASLIK, CARI_UNVAN and KULLANICI_ADI strings,
 * integer HIZ, KONUM_TURU and KULLANICI_ID, and a nullable ISLEM_TARIHI.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_CLIENT_GEOPOS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public string BASLIK { get; set; }
        public string CARI_UNVAN { get; set; }
        /// <summary>
        /// HIZ is an int, so it cannot store fractional values.
        /// </summary>
        public int HIZ { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int KONUM_TURU { get; set; }
        public string KULLANICI_ADI { get; set; }
        public int KULLANICI_ID { get; set; }
    }
}
