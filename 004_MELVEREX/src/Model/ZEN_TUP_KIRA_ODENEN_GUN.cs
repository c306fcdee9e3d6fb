/*
 * Maps rows that tie a client id and a TYD_ID to a serial string and an optional paid-day count.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class ZEN_TUP_KIRA_ODENEN_GUN
    {
        [Key]
        public int ID { get; set; }
        public int CARI_ID { get; set; }
        /// <summary>
        /// A nullable double, so fractional day values are possible and a missing value is null.
        /// </summary>
        public double? ODENEN_GUN { get; set; }
        public string TUP_SERI { get; set; }
        public int TYD_ID { get; set; }
    }
}
