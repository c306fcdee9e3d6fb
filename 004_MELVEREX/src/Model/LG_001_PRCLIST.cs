/*
 * Entity for one row with a database-generated integer key, holding a code, a nullable price with
 * a currency, validity dates with separate time values, client and trading-group filter strings,
 * and audit fields for creation and change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_PRCLIST
    {
        /// <summary>
        /// LOGICALREF is filled in by the database when the row is inserted, so new objects can
        /// leave it unset.
        /// </summary>
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ACTIVE, the dates and PRICE are nullable, so a database null reads as null; the plain
        /// int and double fields cannot hold null.
        /// </summary>
        public short? ACTIVE { get; set; }
        /// <summary>
        /// BEGDATE holds the day as a DateTime while BEGTIME is a separate int, and ENDDATE and
        /// ENDTIME are split the same way, so each bound of the validity range lives in two
        /// properties.
        /// </summary>
        public DateTime? BEGDATE { get; set; }
        public int BEGTIME { get; set; }
        public int BRANCH { get; set; }
        /// <summary>
        /// Creation is recorded as a nullable date plus separate hour, minute and second ints,
        /// while the change fields have only hour, minute and second with no date property of their
        /// own.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int CAPIBLOCK_CREATEDBY { get; set; }
        public int CAPIBLOCK_CREATEDHOUR { get; set; }
        public int CAPIBLOCK_CREATEDMIN { get; set; }
        public int CAPIBLOCK_CREATEDSEC { get; set; }
        public int CAPIBLOCK_MODIFIEDBY { get; set; }
        public int CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public int CAPIBLOCK_MODIFIEDMIN { get; set; }
        public int CAPIBLOCK_MODIFIEDSEC { get; set; }
        public int CARDREF { get; set; }
        public string CLCYPHCODE { get; set; }
        /// <summary>
        /// CLIENTCODE and CLSPECODE through CLSPECODE5 are plain strings with no navigation to
        /// another entity in this class.
        /// </summary>
        public string CLIENTCODE { get; set; }
        public string CLSPECODE { get; set; }
        public string CLSPECODE2 { get; set; }
        public string CLSPECODE3 { get; set; }
        public string CLSPECODE4 { get; set; }
        public string CLSPECODE5 { get; set; }
        public string CLTRADINGGRP { get; set; }
        public string CODE { get; set; }
        public string CONDITION { get; set; }
        public int COSTVAL { get; set; }
        public int CURRENCY { get; set; }
        public string CYPHCODE { get; set; }
        public DateTime? ENDDATE { get; set; }
        public int ENDTIME { get; set; }
        public int EXTACCESSFLAGS { get; set; }
        public string GENIUSPAYTYPE { get; set; }
        public int GENIUSSHPNR { get; set; }
        public string GLOBALID { get; set; }
        public string GRPCODE { get; set; }
        public double INCVAT { get; set; }
        public int LEADTIME { get; set; }
        public int MTRLTYPE { get; set; }
        public int ORDERNR { get; set; }
        public int ORGLOGICREF { get; set; }
        public string ORGLOGOID { get; set; }
        public int PAYPLANREF { get; set; }
        /// <summary>
        /// The PRCALTERLMT and PRCALTERTYP ints come in numbered sets from 1 to 3.
        /// </summary>
        public int PRCALTERLMT1 { get; set; }
        public int PRCALTERLMT2 { get; set; }
        public int PRCALTERLMT3 { get; set; }
        public int PRCALTERTYP1 { get; set; }
        public int PRCALTERTYP2 { get; set; }
        public int PRCALTERTYP3 { get; set; }
        public double? PRICE { get; set; }
        public int PRIORITY { get; set; }
        public int PTYPE { get; set; }
        public int PURCHCONTREF { get; set; }
        public int RECSTATUS { get; set; }
        public string SHIPTYP { get; set; }
        public int SITEID { get; set; }
        public int SPECIALIZED { get; set; }
        public string TRADINGGRP { get; set; }
        public int UNITCONVERT { get; set; }
        public int UOMREF { get; set; }
        public string VARIANTCODE { get; set; }
        public int WFLOWCRDREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
