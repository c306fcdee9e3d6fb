/*
 * Entity keyed by a non-generated LOGICALREF with required doubles AMOUNT, PRICE, LINENET,
 * SHIPPEDAMOUNT, UINFO1, UINFO2 and VAT, integer refs such as ORDFICHEREF, STOCKREF and UOMREF,
 * strings such as BIRIM_ADI, DOVIZ and LINENO_, and a nullable DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_ORFLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        public double AMOUNT { get; set; }
        public string BIRIM_ADI { get; set; }
        public int CLIENTREF { get; set; }
        /// <summary>
        /// CLOSED is an int rather than a bool, so any integer code fits.
        /// </summary>
        public int CLOSED { get; set; }
        public DateTime? DATE_ { get; set; }
        public string DOVIZ { get; set; }
        public string IS_DEFINITION { get; set; }
        public double LINENET { get; set; }
        /// <summary>
        /// LINENO_ is a string, so sorting lines by it is textual: "10" comes before "2".
        /// </summary>
        public string LINENO_ { get; set; }
        public int LINETYPE { get; set; }
        public int ORDFICHEREF { get; set; }
        public int PRCURR { get; set; }
        public double PRICE { get; set; }
        public double SHIPPEDAMOUNT { get; set; }
        public int STOCKREF { get; set; }
        public double UINFO1 { get; set; }
        public double UINFO2 { get; set; }
        public int UOMREF { get; set; }
        public int USREF { get; set; }
        public int VARIANTREF { get; set; }
        public double VAT { get; set; }
        public string VATINC { get; set; }
    }
}
