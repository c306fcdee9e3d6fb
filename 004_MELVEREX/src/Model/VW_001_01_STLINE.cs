/*
 * Entity keyed by a non-generated LOGICALREF with the widest column set in this namespace:
 * nullable AMOUNT, PRICE, VAT, UINFO1 and UINFO2 doubles, required LINENET and TOTAL doubles,
 * INVOICEREF, STFICHEREF and STOCKREF refs, ITEM_ and other code strings, and short codes such as
 * CANCELLED and SOURCEINDEX.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class VW_001_01_STLINE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// AMOUNT and PRICE are nullable while LINENET and TOTAL are not, so a row can carry a
        /// TOTAL and still have a null AMOUNT.
        /// </summary>
        public double? AMOUNT { get; set; }
        public short CANCELLED { get; set; }
        public int CLIENTREF { get; set; }
        public DateTime? DATE_ { get; set; }
        public string DOVIZ { get; set; }
        public string INVOICELNNO { get; set; }
        public int INVOICEREF { get; set; }
        public int IOCODE { get; set; }
        public string IS_DEFINITION { get; set; }
        public string ITEM_CODE { get; set; }
        public string ITEM_CYPHCODE { get; set; }
        public string ITEM_PRODUCERCODE { get; set; }
        public string ITEM_SPECODE { get; set; }
        public string ITEM_SPECODE2 { get; set; }
        public string ITEM_SPECODE3 { get; set; }
        public string ITEM_SPECODE4 { get; set; }
        public string ITEM_SPECODE5 { get; set; }
        public string LINEEXP { get; set; }
        public double LINENET { get; set; }
        public int LINETYPE { get; set; }
        public int ORDTRANSREF { get; set; }
        public int PRCURR { get; set; }
        public double? PRICE { get; set; }
        public int SALESMANREF { get; set; }
        public short SOURCEINDEX { get; set; }
        public string SPECODE { get; set; }
        public string STFICHELNNO { get; set; }
        /// <summary>
        /// STFICHEREF and STOCKREF are nullable while INVOICEREF is required, so STFICHEREF may be
        /// null on a row that still has an INVOICEREF.
        /// </summary>
        public int? STFICHEREF { get; set; }
        public int? STOCKREF { get; set; }
        public double TOTAL { get; set; }
        /// <summary>
        /// TRCODE is short? here but a non-nullable short in VW_001_01_STFICHE, so copying a value
        /// into that view needs a null check.
        /// </summary>
        public short? TRCODE { get; set; }
        public double? UINFO1 { get; set; }
        public double? UINFO2 { get; set; }
        public string UNIT_NAME { get; set; }
        public int? UOMREF { get; set; }
        public int? USREF { get; set; }
        public int VARIANTREF { get; set; }
        public double? VAT { get; set; }
        /// <summary>
        /// VATINC is int? here but a string in VW_001_01_ORFLINE and
        /// VW_001_01_ONAYLI_SEVKEDILECEK_SIPARISLER, so values cannot move between them without
        /// conversion.
        /// </summary>
        public int? VATINC { get; set; }
    }
}
