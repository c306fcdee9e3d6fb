/*
 * Maps currency rows with an Aktif text flag, a short DovizTipi and four optional double rates.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_MMX_001_CURRENCY_TYPE
    {
        /// <summary>
        /// LOGICALREF is the entity key; ID below is an ordinary column and plays no part in
        /// identity.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public int ID { get; set; }
        public string Aktif { get; set; }
        /// <summary>
        /// The rate values are nullable doubles, so an absent rate is null rather than zero.
        /// </summary>
        public double? DovizAlisForex { get; set; }
        public double? DovizSatisForex { get; set; }
        public short DovizTipi { get; set; }
        public double? EfektifAlis { get; set; }
        public double? EfektifSatis { get; set; }
    }
}
