/*
 * Entity of four nullable double rates, a short DovizTipi and a string Aktif, keyed by ID.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CURRENCY_TYPE
    {
        [Key]
        public int ID { get; set; }
        /// <summary>
        /// Aktif is a string rather than a bool, so any check on it compares text.
        /// </summary>
        public string Aktif { get; set; }
        public double? DovizAlisForex { get; set; }
        public double? DovizSatisForex { get; set; }
        public short DovizTipi { get; set; }
        public double? EfektifAlis { get; set; }
        public double? EfektifSatis { get; set; }
    }
}
