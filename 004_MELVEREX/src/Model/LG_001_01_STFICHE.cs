/*
 * Maps a header row with a database-generated key and flat integer, short, double, string and
 * nullable fields, with no methods or navigation properties. Reference fields are plain integers;
 * BRANCH, CLIENTREF, QPRODFCREF, SALESMANREF and CAPIBLOCK_CREATEDBY are nullable, and the rest
 * read as zero when unset. Totals are mixed: some are double? and some are double, so only the
 * nullable ones can hold an empty column.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace MELVEREX.Model
{
    public class LG_001_01_STFICHE
    {
        [Key, DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public int LOGICALREF { get; set; }
        /// <summary>
        /// ACCEPTEINV, EINVOICE, GENEXCTYP, GRPCODE, INSTEADOFDESP, PROFILEID and SENDMOD are
        /// shorts, limited to -32768 to 32767.
        /// </summary>
        public short ACCEPTEINV { get; set; }
        public int ACCFICHEREF { get; set; }
        public int ACCOUNTED { get; set; }
        public int ACCOUNTREF { get; set; }
        public double ADDDISCOUNTS { get; set; }
        public int ADDEXPENSES { get; set; }
        public int AFFECTCOLLATRL { get; set; }
        public short AFFECTRISK { get; set; }
        public int APPROVE { get; set; }
        public DateTime? APPROVEDATE { get; set; }
        public int BILLED { get; set; }
        public int? BRANCH { get; set; }
        public string CAMPAIGNCODE { get; set; }
        public int CANCELLEDACC { get; set; }
        public int CANTCREDEDUCT { get; set; }
        /// <summary>
        /// This class keeps only the created half of the CAPIBLOCK_ group, a nullable date plus
        /// short hour, minute and second, with no modified fields.
        /// </summary>
        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }
        public int? CAPIBLOCK_CREATEDBY { get; set; }
        public short CAPIBLOCK_CREATEDHOUR { get; set; }
        public short CAPIBLOCK_CREATEDMIN { get; set; }
        public short CAPIBLOCK_CREATEDSEC { get; set; }
        public int CENTERREF { get; set; }
        public int? CLIENTREF { get; set; }
        public string CYPHCODE { get; set; }
        public DateTime? DATE_ { get; set; }
        public int DEDUCTIONPART1 { get; set; }
        public int DEDUCTIONPART2 { get; set; }
        public int DEPARTMENT { get; set; }
        public short? DESTCOSTGRP { get; set; }
        public short? DESTINDEX { get; set; }
        public short? DESTSTATUS { get; set; }
        public int DEVIR { get; set; }
        public int DISTORDERREF { get; set; }
        public int DLVCLIENT { get; set; }
        public string DOCODE { get; set; }
        public string DOCTRACKINGNR { get; set; }
        public short EINVOICE { get; set; }
        public int EINVOICETYP { get; set; }
        public int EXIMFCTYPE { get; set; }
        public int FACTORYNR { get; set; }
        public string FICHENO { get; set; }
        public string FRGTYPCOD { get; set; }
        public int FROMTRANSFER { get; set; }
        public int FTIME { get; set; }
        public short GENEXCTYP { get; set; }
        /// <summary>
        /// GENEXP1 to GENEXP6 are six independent string fields, and any of them may be null when
        /// unset.
        /// </summary>
        public string GENEXP1 { get; set; }
        public string GENEXP2 { get; set; }
        public string GENEXP3 { get; set; }
        public string GENEXP4 { get; set; }
        public string GENEXP5 { get; set; }
        public string GENEXP6 { get; set; }
        public string GLOBALID { get; set; }
        /// <summary>
        /// GROSSTOTAL, NETTOTAL, TOTALADDTAX, TOTALDISCOUNTED and TOTALVAT are nullable, while
        /// TOTALDISCOUNTS, TOTALEXPENSES and the other TOTAL fields read as zero when empty, so
        /// sums over them need a null check only for the first group.
        /// </summary>
        public double? GROSSTOTAL { get; set; }
        public short GRPCODE { get; set; }
        public int GRPFIRMTRANS { get; set; }
        public string GUID { get; set; }
        public short INSTEADOFDESP { get; set; }
        public string INVNO { get; set; }
        public int INVOICEREF { get; set; }
        public int IOCODE { get; set; }
        public double? NETTOTAL { get; set; }
        public short PROFILEID { get; set; }
        public int? QPRODFCREF { get; set; }
        public int RELTRANSFCREF { get; set; }
        public double REPORTNET { get; set; }
        public double? REPORTRATE { get; set; }
        public int? SALESMANREF { get; set; }
        public short SENDMOD { get; set; }
        public short? SOURCECOSTGRP { get; set; }
        public short? SOURCEINDEX { get; set; }
        public string SPECODE { get; set; }
        public double? TOTALADDTAX { get; set; }
        public double TOTALDEPOZITO { get; set; }
        public double? TOTALDISCOUNTED { get; set; }
        public double TOTALDISCOUNTS { get; set; }
        public double TOTALEXADDTAX { get; set; }
        public double TOTALEXPENSES { get; set; }
        public double TOTALPROMOTIONS { get; set; }
        public double TOTALSERVICES { get; set; }
        public double? TOTALVAT { get; set; }
        public string TRACKNR { get; set; }
        public string TRADINGGRP { get; set; }
        /// <summary>
        /// TRCODE is a nullable int here, whereas LG_001_01_PAYTRANS declares TRCODE as a
        /// non-nullable short, so copying between them needs a cast and a null check.
        /// </summary>
        public int? TRCODE { get; set; }
        /// <summary>
        /// TRCURR, TRNET and TRRATE are all nullable and may each be null on their own.
        /// </summary>
        public short? TRCURR { get; set; }
        public double? TRNET { get; set; }
        public double? TRRATE { get; set; }
        public int WFLOWCRDREF { get; set; }
        public int WFSTATUS { get; set; }
    }
}
