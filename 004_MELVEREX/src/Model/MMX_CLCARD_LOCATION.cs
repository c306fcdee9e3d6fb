/*
 * Entity with an int ID key, a CLCARD_ID int, and LAT and LNG doubles.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class MMX_CLCARD_LOCATION
    {
        [Key]
        public int ID { get; set; }
        public int CLCARD_ID { get; set; }
        /// <summary>
        /// LAT and LNG are non-nullable, so a row without a position reads 0 rather than null.
        /// </summary>
        public double LAT { get; set; }
        public double LNG { get; set; }
    }
}
