/*
 * Entity Framework entity class for a wide row: one instance per row, keyed by LOGICALREF, with
 * reference ids, amounts, date parts and short codes as nullable columns. It has no behaviour, so
 * any meaning of its short? codes lives in the code that reads or writes it. Its string properties
 * carry StringLength limits, which Entity Framework validates on save by default and uses as
 * column sizes when it builds a schema.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity.Spatial;


namespace MELVEREX.Model
{
    public class VW_MMX_001_01_BELGE_TEMP
    {
        /// <summary>
        /// LOGICALREF is the only key column. Under DatabaseGeneratedOption.None, Entity Framework
        /// inserts whatever value is set on the object, so two new instances left at the default 0
        /// would share the key 0 in one context.
        /// </summary>
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int LOGICALREF { get; set; }

        /// <summary>
        /// PK_ID is a separate nullable int and is not part of the key. Nothing in this class ties
        /// its value to LOGICALREF.
        /// </summary>
        public int? PK_ID { get; set; }

        public short? TRCODE { get; set; }

        /// <summary>
        /// FICHENO takes at most 17 characters, so an 18-character value fails validation when the
        /// context saves.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }

        /// <summary>
        /// M_TYPE and the other short? codes hold values from -32768 to 32767. Null means the
        /// column had no value, which is distinct from 0.
        /// </summary>
        public short? M_TYPE { get; set; }

        /// <summary>
        /// DATE_ and TIME_ are separate nullable columns of different types, DateTime? and int?.
        /// Either may be null without the other.
        /// </summary>
        public DateTime? DATE_ { get; set; }

        public int? TIME_ { get; set; }

        [StringLength(33)]
        public string DOCODE { get; set; }

        [StringLength(11)]
        public string SPECODE { get; set; }

        [StringLength(11)]
        public string CYPHCODE { get; set; }

        public int? CLIENTREF { get; set; }

        public int? RECVREF { get; set; }

        public int? ACCOUNTREF { get; set; }

        public int? CENTERREF { get; set; }

        public short? SOURCEINDEX { get; set; }

        public short? SOURCECOSTGRP { get; set; }

        public short? UPDCURR { get; set; }

        /// <summary>
        /// The amount columns from GENEL_TOPLAM to REPORTNET are independent double? values. The
        /// class computes none of them from the others, so keeping them consistent is up to whoever
        /// sets them.
        /// </summary>
        public double? GENEL_TOPLAM { get; set; }

        public double? ADDDISCOUNTS { get; set; }

        public double? TOTALDISCOUNTS { get; set; }

        public double? TOTALDISCOUNTED { get; set; }

        public double? ADDEXPENSES { get; set; }

        public double? TOTALEXPENSES { get; set; }

        public double? TOTALPROMOTIONS { get; set; }

        public double? TOTALVAT { get; set; }

        public double? GROSSTOTAL { get; set; }

        public double? NETTOTAL { get; set; }

        public double? REPORTRATE { get; set; }

        public double? REPORTNET { get; set; }

        /// <summary>
        /// GENEXP1 to GENEXP6 are six parallel strings with the same 51-character limit. There is
        /// no collection form, so code that handles all of them must name each one.
        /// </summary>
        [StringLength(51)]
        public string GENEXP1 { get; set; }

        [StringLength(51)]
        public string GENEXP2 { get; set; }

        [StringLength(51)]
        public string GENEXP3 { get; set; }

        [StringLength(51)]
        public string GENEXP4 { get; set; }

        [StringLength(51)]
        public string GENEXP5 { get; set; }

        [StringLength(51)]
        public string GENEXP6 { get; set; }

        public int? EXTENREF { get; set; }

        public int? PAYDEFREF { get; set; }

        public short? PRINTCNT { get; set; }

        public short? BRANCH { get; set; }

        public short? DEPARTMENT { get; set; }

        public short? STATUS { get; set; }

        /// <summary>
        /// The CAPIBLOCK_ created and modified groups each consist of a DateTime? date plus short?
        /// ...HOUR, ...MIN and ...SEC properties. Each part is nullable on its own, so code
        /// combining them must check all four.
        /// </summary>
        public short? CAPIBLOCK_CREATEDBY { get; set; }

        public DateTime? CAPIBLOCK_CREADEDDATE { get; set; }

        public short? CAPIBLOCK_CREATEDHOUR { get; set; }

        public short? CAPIBLOCK_CREATEDMIN { get; set; }

        public short? CAPIBLOCK_CREATEDSEC { get; set; }

        public short? CAPIBLOCK_MODIFIEDBY { get; set; }

        public DateTime? CAPIBLOCK_MODIFIEDDATE { get; set; }

        public short? CAPIBLOCK_MODIFIEDHOUR { get; set; }

        public short? CAPIBLOCK_MODIFIEDMIN { get; set; }

        public short? CAPIBLOCK_MODIFIEDSEC { get; set; }

        public int? SALESMANREF { get; set; }

        [StringLength(13)]
        public string SHPTYPCOD { get; set; }

        [StringLength(13)]
        public string SHPAGNCOD { get; set; }

        public short? GENEXCTYP { get; set; }

        public short? LINEEXCTYP { get; set; }

        [StringLength(17)]
        public string TRADINGGRP { get; set; }

        public short? TEXTINC { get; set; }

        public short? SITEID { get; set; }

        public short? RECSTATUS { get; set; }

        public int? ORGLOGICREF { get; set; }

        public short? FACTORYNR { get; set; }

        public int? WFSTATUS { get; set; }

        public int? SHIPINFOREF { get; set; }

        [StringLength(51)]
        public string CUSTORDNO { get; set; }

        public short? SENDCNT { get; set; }

        public short? DLVCLIENT { get; set; }

        [StringLength(21)]
        public string DOCTRACKINGNR { get; set; }

        /// <summary>
        /// CANCELLED is a short?, not a bool?, so callers compare it with numbers rather than with
        /// true or false.
        /// </summary>
        public short? CANCELLED { get; set; }

        [StringLength(25)]
        public string ORGLOGOID { get; set; }

        public int? OFFERREF { get; set; }

        public int? OFFALTREF { get; set; }

        public short? TYP { get; set; }

        public short? ALTNR { get; set; }

        public double? ADVANCEPAYM { get; set; }

        public short? TRCURR { get; set; }

        public double? TRRATE { get; set; }

        public double? TRNET { get; set; }

        public short? PAYMENTTYPE { get; set; }

        public short? ONLYONEPAYLINE { get; set; }

        public short? OPSTAT { get; set; }

        public short? WITHPAYTRANS { get; set; }

        public int? PROJECTREF { get; set; }

        public int? WFLOWCRDREF { get; set; }

        public short? UPDTRCURR { get; set; }

        public short? AFFECTCOLLATRL { get; set; }

        public DateTime? POFFERBEGDT { get; set; }

        public DateTime? POFFERENDDT { get; set; }

        [StringLength(17)]
        public string REVISNR { get; set; }

        public short? LASTREVISION { get; set; }

        public short? CHECKAMOUNT { get; set; }

        public int? SLSOPPRREF { get; set; }

        public int? SLSACTREF { get; set; }

        public int? SLSCUSTREF { get; set; }

        public short? AFFECTRISK { get; set; }

        public double? TOTALADDTAX { get; set; }

        public double? TOTALEXADDTAX { get; set; }

        public short? APPROVE { get; set; }

        public DateTime? APPROVEDATE { get; set; }

        public short? CHECKPRICE { get; set; }

        public short? TRANSFERWITHPAY { get; set; }

        public int? FCSTATUSREF { get; set; }

        public short? CHECKTOTAL { get; set; }

        /// <summary>
        /// GUID is a string limited to 37 characters rather than a System.Guid, so the model checks
        /// only its length, not its format.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }

        public short? CANTCREDEDUCT { get; set; }

        public short? DEDUCTIONPART1 { get; set; }

        public short? DEDUCTIONPART2 { get; set; }

        [StringLength(51)]
        public string GLOBALID { get; set; }

        public short? DEFAULTFICHE { get; set; }

        public int? LEASINGREF { get; set; }

        [StringLength(25)]
        public string CAMPAIGNCODE { get; set; }

        public double? ADDEXPENSESVAT { get; set; }

        public double? TOTALEXPENSESVAT { get; set; }

        public short? DEVIR { get; set; }

        public DateTime? PRINTDATE { get; set; }

        [StringLength(11)]
        public string DELIVERYCODE { get; set; }

        public short? EINVOICETYP { get; set; }

        public short? EINVOICE { get; set; }

        public int? PUBLICBNACCREF { get; set; }

        public short? ACCEPTEINVPUBLIC { get; set; }

        public short? INSTEADOFDESP { get; set; }

        [StringLength(11)]
        public string VATEXCEPTCODE { get; set; }

        [StringLength(201)]
        public string VATEXCEPTREASON { get; set; }

        [StringLength(11)]
        public string ATAXEXCEPTCODE { get; set; }

        [StringLength(201)]
        public string ATAXEXCEPTREASON { get; set; }

        public short? TAXFREECHX { get; set; }

        public DateTime? ORGDATE { get; set; }

        public short? ACTRENTING { get; set; }

        public double? ADDDISCOUNTSVAT { get; set; }

        public int? NOTIFYCRDREF { get; set; }

        public short? PAYERTYPE { get; set; }

        [StringLength(37)]
        public string PAYERID { get; set; }

        /// <summary>
        /// IS_SYNC, CREATED_USER and MODIFIED_USER are plain nullable columns. No navigation
        /// property or foreign key attribute links CREATED_USER or MODIFIED_USER to another entity.
        /// </summary>
        public short? IS_SYNC { get; set; }

        public int? CREATED_USER { get; set; }

        public int? MODIFIED_USER { get; set; }

        /// <summary>
        /// SPEC_FIELD1 to SPEC_FIELD3 take up to 250 characters each, the longest limit among this
        /// class's strings.
        /// </summary>
        [StringLength(250)]
        public string SPEC_FIELD1 { get; set; }

        [StringLength(250)]
        public string SPEC_FIELD2 { get; set; }

        [StringLength(250)]
        public string SPEC_FIELD3 { get; set; }

        /// <summary>
        /// CLCARD_DEFINITION is a text column on the same row rather than a navigation property, so
        /// reading it needs no Include.
        /// </summary>
        [StringLength(201)]
        public string CLCARD_DEFINITION { get; set; }
    }
}
