/*
 * Data holder for a location record sent from the mobile device and read from JSON.
 */
using System;

namespace PL_WEB_API.Models
{
    /// <summary>
    /// Mobil cihazdan gelen konum kaydı (DigerIslemler.KonumKayit, konum_json); MMX_CLIENT_GEO_POS'a yazılır, PK_ID cihazdaki anahtardır.
    /// </summary>
    public class KonumEnt
    {
        public int PK_ID { get; set; }
        /// <summary>
        /// Every field except PK_ID is nullable, so values missing from the incoming JSON stay null
        /// instead of becoming zero.
        /// </summary>
        public int? KULLANICI_ID { get; set; }
        public int? CARI_ID { get; set; }
        public double? BASLIK { get; set; }
        public double? ENLEM { get; set; }
        public double? BOYLAM { get; set; }
        public double? DOGRULUK { get; set; }
        public double? RAKIM { get; set; }
        public double? RAKIM_DOGRULUK { get; set; }
        public double? HIZ { get; set; }
        public short? KONUM_TURU { get; set; }
        public DateTime? ISLEM_TARIHI { get; set; }
        public int? KAYNAK_REF { get; set; }
        public string BELGE_NO { get; set; }
    }
}
