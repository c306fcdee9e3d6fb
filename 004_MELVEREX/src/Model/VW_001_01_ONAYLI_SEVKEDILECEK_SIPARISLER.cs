/*
 * Entity keyed by a non-generated LOGICALREF whose numeric columns are all non-nullable doubles,
 * ints and one short, alongside IS_ and ORFICHE_ strings, a VATINC string and a nullable
 * ORFICHE_DATE.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// AMOUNT and SHIPPEDAMOUNT are separate doubles, so any remainder, such as 10 minus 4
        /// giving 6, is left for the caller to compute.
        /// </summary>
        public double AMOUNT { get; set; }
        public string IS_CODE { get; set; }
        public string IS_DEFINITION { get; set; }
        public DateTime? ORFICHE_DATE { get; set; }
        public string ORFICHE_SPECODE { get; set; }
        public double PRICE { get; set; }
        public int SALESMANREF { get; set; }
        public int SATIR_SAYISI { get; set; }
        public double SHIPPEDAMOUNT { get; set; }
        public short SOURCEINDEX { get; set; }
        public int STOCKREF { get; set; }
        public double TOTAL { get; set; }
        public double UINFO1 { get; set; }
        public double UINFO2 { get; set; }
        public double UINFO3 { get; set; }
        public int UOMREF { get; set; }
        public int USREF { get; set; }
        public double VAT { get; set; }
        /// <summary>
        /// VATINC is a string here, while VW_001_01_STLINE declares it as int?.
        /// </summary>
        public string VATINC { get; set; }
    }
}
