/*
 * Maps one row to a flat class keyed by LOGICALREF, which the database assigns on insert. The
 * class has no logic, and the many ...REF fields are plain ints with no navigation properties. On
 * a new instance, non-nullable value properties default to 0 and nullable ones to null. Saving a
 * fresh object therefore stores 0 in every non-nullable field that was never set.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CSROLL
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int ACCFICHEREF { get; set; }
        public int ACCOUNTED { get; set; }
        public int ACCREF { get; set; }
        public int AFFECTCOLLATRL { get; set; }
        public short AFFECTRISK { get; set; }
        public int APPROVE { get; set; }
        public int AVERAGEAGE { get; set; }
        public int BNCREREF { get; set; }
        public short? BRANCH { get; set; }
        public int CANCELLED { get; set; }
        public int CANCELLEDACC { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        /// <summary>
        /// CAPIBLOCK_CREATEDBY and all four MODIFIED fields are short? here, while CREATEDHOUR,
        /// CREATEDMIN and CREATEDSEC are plain short. The modified fields can therefore be null,
        /// but the created time parts cannot.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public short? CAPIBLOCK_MODIFIEDBY { get; set; }
        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }
        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int CARDMD { get; set; }
        public int CARDREF { get; set; }
        public int CASHTRANSREF { get; set; }
        public int CENTERREF { get; set; }
        public int COLLATROLLREF { get; set; }
        public string CYPHCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int DEGACTIVE { get; set; }
        public int DEGACTIVE2 { get; set; }
        public int DEGCURR { get; set; }
        public int DEGCURR2 { get; set; }
        /// <summary>
        /// DEGCURRRATE is a double but DEGCURRRATE2 is an int, so assigning a fractional rate to
        /// the second needs an explicit cast that drops the fraction; for example, 1.75 becomes 1.
        /// </summary>
        public double DEGCURRRATE { get; set; }
        public int DEGCURRRATE2 { get; set; }
        public short? DEPARTMENT { get; set; }
        public int DESTBRANCH { get; set; }
        public int DESTDEPARTMENT { get; set; }
        public int DOCCNT { get; set; }
        public int FROMBANK { get; set; }
        public int FROMCASH { get; set; }
        public int GENEXCTYP { get; set; }
        public string GENEXP1 { get; set; }
        public string GENEXP2 { get; set; }
        public string GENEXP3 { get; set; }
        public string GENEXP4 { get; set; }
        public int GRPFIRMTRANS { get; set; }
        public string GUID { get; set; }
        public int INFIDX { get; set; }
        public int LINEEXCTYP { get; set; }
        public int ONEPAYLINE { get; set; }
        public int OPSTAT { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int PRINTCNT { get; set; }
        public int PROCTYPE { get; set; }
        public int PROJECTREF { get; set; }
        public int RECSTATUS { get; set; }
        public double REPORTNET { get; set; }
        public double REPORTRATE { get; set; }
        public string ROLLNO { get; set; }
        public int SALESMANREF { get; set; }
        public int SITEID { get; set; }
        public string SPECODE { get; set; }
        public int TEXTINC { get; set; }
        /// <summary>
        /// TOTAL, TRNET and REPORTNET are non-nullable doubles while TRRATE is nullable, so TRNET *
        /// TRRATE is a double? that is null whenever no rate was stored.
        /// </summary>
        public double TOTAL { get; set; }
        public string TRADINGGRP { get; set; }
        public short TRCODE { get; set; }
        public short? TRCURR { get; set; }
        public double TRNET { get; set; }
        public double? TRRATE { get; set; }
        public int WFSTATUS { get; set; }
    }
}
