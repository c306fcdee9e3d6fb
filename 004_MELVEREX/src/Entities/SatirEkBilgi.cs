/*
 * Line-level extra fields: strings, two plain ints and nullable short and double values, with no
 * behavior.
 */
namespace MELVEREX.Entities
{
    public class SatirEkBilgi
    {
        public string APPROVENUM { get; set; }
        public string BATCHNUM { get; set; }
        public string CREDITCNO { get; set; }
        /// <summary>
        /// The nullable numerics read null when unset, while LINEEXCTYP and PROJE_ID default to 0.
        /// </summary>
        public short? CURRENCY { get; set; }
        public double? CURR_RATE { get; set; }
        public string CYPHCODE { get; set; }
        public string DOCODE { get; set; }
        public int LINEEXCTYP { get; set; }
        public string POSTERMINALNUM { get; set; }
        public int PROJE_ID { get; set; }
        public double? REPORT_CURR_RATE { get; set; }
        public string SPECODE { get; set; }
    }
}
