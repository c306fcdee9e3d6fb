/*
 * Describes one row as a flat bag of auto-implemented properties keyed by a database-generated
 * LOGICALREF, with no methods or validation. Any consistency between fields therefore depends on
 * the code that fills them. Amounts and rates are doubles, which hold binary fractions and can
 * show rounding in sums and equality tests. Text fields are strings with no length attributes
 * here, so limits come only from the database columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_CSCARD
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        public int AFFECTCOLLATRL { get; set; }
        public short AFFECTRISK { get; set; }
        /// <summary>
        /// AMOUNT is nullable while other amount doubles such as TRNET, REPORTNET and GIROAMOUNT
        /// are not, so a sum that includes AMOUNT becomes null unless it uses AMOUNT ?? 0.
        /// </summary>
        public double? AMOUNT { get; set; }
        public string BANKNAME { get; set; }
        public string BNACCOUNTNO { get; set; }
        public string BNBRANCHNO { get; set; }
        public short? BRANCH { get; set; }
        public int CANCELLED { get; set; }
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        /// <summary>
        /// CREATEDHOUR, CREATEDMIN and CREATEDSEC are short, while the created-by field and all
        /// four modified fields are int. Values copied from the short fields widen without loss,
        /// but copying the other way needs a cast.
        /// </summary>
        public int CAPIBLOCK_CREATEDBY { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public int CAPIBLOCK_MODIFIEDBY { get; set; }
        public int CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public int CAPIBLOCK_MODIFIEDMIN { get; set; }
        public int CAPIBLOCK_MODIFIEDSEC { get; set; }
        public short CIRO { get; set; }
        public string CITY { get; set; }
        public int COLLATCARDREF { get; set; }
        public int COLLATROLLREF { get; set; }
        public double COLLREPRATE { get; set; }
        public double COLLTRRATE { get; set; }
        public short CURRSTAT { get; set; }
        public string CYPHCODE { get; set; }
        public int DEGACTIVE { get; set; }
        public int DEGCURR { get; set; }
        public double DEGCURRRATE { get; set; }
        /// <summary>
        /// The DEPT address and phone block is all strings, so codes such as DEPTCITYCODE and
        /// DEPTPOSTCODE keep leading zeros and compare as text, not as numbers.
        /// </summary>
        public string DEPTADDR1 { get; set; }
        public string DEPTADDR2 { get; set; }
        public string DEPTCITY { get; set; }
        public string DEPTCITYCODE { get; set; }
        public string DEPTCOUNTRY { get; set; }
        public string DEPTCOUNTRYCODE { get; set; }
        public string DEPTDISTRICT { get; set; }
        public string DEPTDISTRICTCODE { get; set; }
        public string DEPTFAXNR { get; set; }
        public string DEPTPOSTCODE { get; set; }
        public string DEPTTELNRS1 { get; set; }
        public string DEPTTELNRS2 { get; set; }
        public string DEPTTOWN { get; set; }
        public string DEPTTOWNCODE { get; set; }
        public int DEVIR { get; set; }
        public short DOC { get; set; }
        /// <summary>
        /// DUEDATE and SETDATE are nullable DateTime values, so date arithmetic on them must check
        /// HasValue first.
        /// </summary>
        public DateTime? DUEDATE { get; set; }
        public int EXTENREF { get; set; }
        public string FAXCODE { get; set; }
        public double GIROAMOUNT { get; set; }
        public double GIROREPNET { get; set; }
        public double GIROREPRATE { get; set; }
        public double GIROTRRATE { get; set; }
        public string GUID { get; set; }
        public string IBAN { get; set; }
        public int INUSE { get; set; }
        public string KEFIL { get; set; }
        public string KEFIL2 { get; set; }
        public short LINEEXCTYP { get; set; }
        public string MUHABIR { get; set; }
        public string NEWSERINO { get; set; }
        public int OFFERREF { get; set; }
        public int OPSTAT { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int OURBANKREF { get; set; }
        public string OWING { get; set; }
        public string PORTFOYNO { get; set; }
        public int PRINTCNT { get; set; }
        public int PROJECTREF { get; set; }
        public double RAISEDVALAMOUNT { get; set; }
        public double RAISEDVALREPNET { get; set; }
        public int RECSTATUS { get; set; }
        public double REPORTNET { get; set; }
        public double REPORTRATE { get; set; }
        public int RISKUPDATE { get; set; }
        public int SALESMANREF { get; set; }
        public string SERINO { get; set; }
        public DateTime? SETDATE { get; set; }
        public int SITEID { get; set; }
        public string SPECODE { get; set; }
        public int STAMP { get; set; }
        public int SUBDURATION { get; set; }
        public string TAXNR { get; set; }
        public string TELCODES1 { get; set; }
        public string TELCODES2 { get; set; }
        public int TEXTINC { get; set; }
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// TRCURR and TRRATE are nullable while TRNET is a plain double, so a row can hold a net
        /// value with no rate. In that case TRNET * TRRATE evaluates to null rather than a number.
        /// </summary>
        public short? TRCURR { get; set; }
        public double TRNET { get; set; }
        public double? TRRATE { get; set; }
        public double USEGIRORATE { get; set; }
        public int USERAISEDVAL { get; set; }
        public int WFSTATUS { get; set; }
    }
}
