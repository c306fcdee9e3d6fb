/*
 * Each record points to its owner through KULLANICI_ID; many records may share one key, and no
 * field marks a default among them.
 */
namespace OBVOTIX.Model
{
    public class TBL_KULLANICI_ADRES
    {
        public int ID { get; set; }
        public int? KULLANICI_ID { get; set; }
        public string ADRES { get; set; }
        public string ADRES_TANIMI { get; set; }
        public string ILETISIM_TEL { get; set; }
        public int? YER_ID { get; set; }
        /// <summary>
        /// LAT and LNG are independent double? values.
        /// </summary>
        public double? LAT { get; set; }
        public double? LNG { get; set; }
        public string NAV { get; set; }
        public string ADRES_TARIFI { get; set; }
        public string E_POSTA { get; set; }
    }
}
