/*
 * Entity keyed by a non-generated LOGICALREF with strings such as CARIUNVAN, DOCODE, FICHENO and
 * SPECODE, required CLIENTREF, INVOICEREF and SALESMANREF, short BILLED, DESTINDEX, GRPCODE and
 * TRCODE codes, a COSTRATE double and a nullable DATE_.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_STFICHE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// BILLED is a short rather than a bool, so values other than 0 and 1 also fit.
        /// </summary>
        public short BILLED { get; set; }
        public string CARIUNVAN { get; set; }
        public int CLIENTREF { get; set; }
        public double COSTRATE { get; set; }
        public DateTime? DATE_ { get; set; }
        public short DESTINDEX { get; set; }
        public string DOCODE { get; set; }
        public string DOCTRACKINGNR { get; set; }
        public string FICHENO { get; set; }
        public string GENEXP6 { get; set; }
        public short GRPCODE { get; set; }
        public int INVOICEREF { get; set; }
        public int SALESMANREF { get; set; }
        public int SOURCEINDEX { get; set; }
        public string SPECODE { get; set; }
        public short TRCODE { get; set; }
    }
}
