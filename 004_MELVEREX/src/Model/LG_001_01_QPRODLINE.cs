/*
 * Maps a line row with a database-generated key; AMNT, LOSTFACTOR, MAINCREF, STCREF, UOMREF and
 * VRNTREF are nullable, while every other value field defaults to zero when unset.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_QPRODLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public double? AMNT { get; set; }
        public int CARDTYPE { get; set; }
        public int DEPARTMENT { get; set; }
        /// <summary>
        /// LINENO_ is a short, so a line number must stay within -32768 to 32767.
        /// </summary>
        public short LINENO_ { get; set; }
        public double? LOSTFACTOR { get; set; }
        public int? MAINCREF { get; set; }
        public int PERC { get; set; }
        public double PRICE { get; set; }
        public int QPROFCREF { get; set; }
        public int SOURCEINDEX { get; set; }
        public int? STCREF { get; set; }
        public int? UOMREF { get; set; }
        public int? VRNTREF { get; set; }
    }
}
