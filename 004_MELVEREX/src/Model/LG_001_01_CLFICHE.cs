/*
 * Holds one row as a flat set of auto-implemented properties keyed by LOGICALREF, with no methods
 * or validation of its own. On a new instance, value-type properties declared without ? start at 0
 * and keep that value unless set. Nullable properties and strings start as null. Whether a column
 * may be empty is therefore fixed by the declared type here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CLFICHE
    {
        /// <summary>
        /// Key plus Identity means the database assigns LOGICALREF on insert, so a new instance
        /// leaves it at 0 and gets the stored value only after saving.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ACCFICHEREF { get; set; }
        public int ACCOUNTED { get; set; }
        public int AFFECTCOLLATRL { get; set; }
        public short AFFECTRISK { get; set; }
        public int APPROVE { get; set; }
        public int BANKACCREF { get; set; }
        public int BNACCREF { get; set; }
        public int BNCENTERREF { get; set; }
        public short? BRANCH { get; set; }
        public int CANCELLED { get; set; }
        public int CANCELLEDACC { get; set; }
        /// <summary>
        /// The creation moment is split into this nullable date plus separate short hour, minute
        /// and second fields, so a full timestamp must be assembled from all four.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public short CAPIBLOCK_CREATEDBY { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public short CAPIBLOCK_MODIFIEDBY { get; set; }
        public short CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int CASHACCREF { get; set; }
        public int CASHCENREF { get; set; }
        public int CLCARDREF { get; set; }
        public double CREDIT { get; set; }
        public int CSTRANSREF { get; set; }
        public string CYPHCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        /// <summary>
        /// DEBIT is nullable while CREDIT is not, so CREDIT - DEBIT is a double? that is null
        /// whenever DEBIT is; use DEBIT ?? 0 to get a number.
        /// </summary>
        public double? DEBIT { get; set; }
        public short DEPARTMENT { get; set; }
        public int DEVIR { get; set; }
        public string DOCODE { get; set; }
        public string FICHENO { get; set; }
        public int GENEXCTYP { get; set; }
        public string GENEXP1 { get; set; }
        public string GENEXP2 { get; set; }
        public string GENEXP3 { get; set; }
        public string GENEXP4 { get; set; }
        public int GRPFIRMTRANS { get; set; }
        public string GUID { get; set; }
        public int INVOREF { get; set; }
        public int LINEEXCTYP { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int POINTCOMMACCREF { get; set; }
        public int POINTCOMMCENREF { get; set; }
        public int POSCOMMACCREF { get; set; }
        public int POSCOMMCENREF { get; set; }
        public int POSTERMINALNR { get; set; }
        public string POSTERMINALNUM { get; set; }
        public int PRINTCNT { get; set; }
        public int PROJECTREF { get; set; }
        public int RECSTATUS { get; set; }
        public double REPCREDIT { get; set; }
        public double REPDEBIT { get; set; }
        public int SALESMANREF { get; set; }
        public int SITEID { get; set; }
        public string SPECCODE { get; set; }
        public int STATUS { get; set; }
        public int TEXTINC { get; set; }
        /// <summary>
        /// TIME is a plain int rather than a DateTime or TimeSpan, so its encoding is decided by
        /// whatever writes it.
        /// </summary>
        public int TIME { get; set; }
        public string TRADINGGRP { get; set; }
        public short TRCODE { get; set; }
        public int WFLOWCRDREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
