/*
 * Settable properties with no logic; each value is stored exactly as the caller sets it.
 */
namespace OBVOTIX.Model
{
    public class TBL_CARIKART_HIZMET_NOKTASI
    {
        public int ID { get; set; }
        public int? CARI_KART_ID { get; set; }
        public string HIZMET_NOKTASI_ADI { get; set; }
        public int? YER_ID { get; set; }
        /// <summary>
        /// MIN and MAX are independent double? values, and nothing here enforces MIN &lt;= MAX.
        /// </summary>
        public double? SERVIS_SURESI_MIN { get; set; }
        public double? SERVIS_SURESI_MAX { get; set; }
        public short? SERVIS_SURESI_ZAMAN_BICIMI { get; set; }
        /// <summary>
        /// decimal? keeps the amount exact, unlike the double? fields above.
        /// </summary>
        public decimal? MIN_TUTAR { get; set; }
        public int? MIN_TUTAR_DOVIZ_TURU { get; set; }
        public string ACIKLAMA { get; set; }
    }
}
