/*
 * Entity with a database-generated key, an int CLCARDREF link and many risk limit and total
 * columns.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CLCOLLATRLRISK
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int CLCARDREF { get; set; }
        public int CSRISKOVER { get; set; }
        /// <summary>
        /// Most total columns have a REP-prefixed twin of the same type, such as CSRISKTOTAL and
        /// REPCSRISKTOTAL; setting one leaves the other unchanged.
        /// </summary>
        public double CSRISKTOTAL { get; set; }
        public int DESPRISKOVER { get; set; }
        public double DESPRISKTOTAL { get; set; }
        public int ORDRISKOVER { get; set; }
        public double ORDRISKTOTAL { get; set; }
        /// <summary>
        /// Declared int, not double, as is REPORDRISKTOTALSUGG.
        /// </summary>
        public int ORDRISKTOTALSUGG { get; set; }
        public double PCOLLATRLTOTAL { get; set; }
        public double REPCSRISKTOTAL { get; set; }
        public double REPDESPRISKTOTAL { get; set; }
        public double REPORDRISKTOTAL { get; set; }
        public int REPORDRISKTOTALSUGG { get; set; }
        public double REPPCOLLATRLTOTAL { get; set; }
        public int REPRISKBALANCED { get; set; }
        public int REPRISKLIMIT { get; set; }
        public double REPRISKTOTAL { get; set; }
        public double REPSCOLLATRLTOTAL { get; set; }
        public int RISKBALANCED { get; set; }
        public int RISKFACTOR { get; set; }
        /// <summary>
        /// RISKLIMIT is int while RISKTOTAL is double, so comparing them promotes the limit to
        /// double.
        /// </summary>
        public int RISKLIMIT { get; set; }
        public int RISKOVER { get; set; }
        public double RISKTOTAL { get; set; }
        public int RISKTYPE { get; set; }
        public double SCOLLATRLTOTAL { get; set; }
        public double SEPARATECSRISKTOTAL { get; set; }
        public int USEREPRISK { get; set; }
    }
}
