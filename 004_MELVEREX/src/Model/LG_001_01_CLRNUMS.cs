/*
 * Keyed row of numeric totals in which most properties are non-nullable doubles, so a new instance
 * reports 0 for each until it is set; the RISKTYPES group and CLCARDREF are ints.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CLRNUMS
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public double ACCRISKTOTAL { get; set; }
        public double CEK1_DEBIT { get; set; }
        public double CEKCURR1_DEBIT { get; set; }
        /// <summary>
        /// CLCARDREF is a plain int with no navigation property or ForeignKey attribute, so any
        /// join on it has to be written by hand.
        /// </summary>
        public int CLCARDREF { get; set; }
        public double CSTCEKRISKFACTOR { get; set; }
        public double CSTCIROCEKRISKFAC { get; set; }
        public double CSTCIROSENETRISKFAC { get; set; }
        public double CSTCSCIRORISKTOTAL { get; set; }
        public double CSTCSOWNRISKTOTAL { get; set; }
        public double CSTCSRISKTOTAL { get; set; }
        public double CSTSENETRISKFACTOR { get; set; }
        public double DESPRISKTOTAL { get; set; }
        public double ORDRISKTOTAL { get; set; }
        public double ORDRISKTOTALSUGG { get; set; }
        public double REPACCRISKTOTAL { get; set; }
        public double REPCSTCSCIRORISKTOT { get; set; }
        public double REPCSTCSOWNRISKTOT { get; set; }
        public double REPCSTCSRISKTOTAL { get; set; }
        public double REPDESPRISKTOTAL { get; set; }
        public double REPORDRISKTOTAL { get; set; }
        public double REPORDRISKTOTALSUGG { get; set; }
        public double RISKTOTAL { get; set; }
        public int RISKTYPES1 { get; set; }
        public int RISKTYPES3 { get; set; }
        public int RISKTYPES4 { get; set; }
        /// <summary>
        /// RISKTYPES5 and RISKTYPES6 are nullable while the other RISKTYPES fields are not, so only
        /// these two can be stored as null.
        /// </summary>
        public int? RISKTYPES5 { get; set; }
        public int? RISKTYPES6 { get; set; }
        public int RISKTYPES7 { get; set; }
        public double SENET1_DEBIT { get; set; }
        public double SENETCURR1_DEBIT { get; set; }
    }
}
