/*
 * Describes one document-header row as a flat set of auto-properties with no behaviour beyond get
 * and set. LOGICALREF is the primary key. Nearly every value-type column is nullable, so an unset
 * property reads as null rather than zero. [StringLength] attributes give each text column a
 * maximum length, and validators and mappers that read data annotations use that maximum. Amounts
 * are doubles and references to other records are nullable int ids with no navigation properties,
 * so any joins happen wherever the class is queried.
 */
namespace MELVEREX.Model
{
    using System;
    using System.ComponentModel.DataAnnotations;
    
    public class MMX_001_01_BELGE_TEMP
    {
        /// <summary>
        /// Empty parameterless constructor; every property keeps its default, so nullable members
        /// and strings are null and LOGICALREF is 0 until assigned.
        /// </summary>
        public MMX_001_01_BELGE_TEMP()
        {
        }
    
        /// <summary>
        /// Marks LOGICALREF as the primary key, because its name would not be picked up by the
        /// usual Id naming convention; PK_ID below is an ordinary nullable column, not the key.
        /// </summary>
        [Key]
        public int LOGICALREF { get; set; }
        public Nullable<int> PK_ID { get; set; }
        public Nullable<short> TRCODE { get; set; }
        /// <summary>
        /// Caps FICHENO at 17 characters, so a 17-character value passes validation and an
        /// 18-character one fails; null passes, since StringLength checks only non-null values.
        /// </summary>
        [StringLength(17)]
        public string FICHENO { get; set; }
        public Nullable<short> M_TYPE { get; set; }
        /// <summary>
        /// DATE_ and TIME_ are separate nullable members; nothing here combines them into one
        /// moment or checks them against each other.
        /// </summary>
        public Nullable<System.DateTime> DATE_ { get; set; }
        public Nullable<int> TIME_ { get; set; }
        /// <summary>
        /// DOCODE allows up to 33 characters, while SPECODE and CYPHCODE below allow 11 each.
        /// </summary>
        [StringLength(33)]
        public string DOCODE { get; set; }
        [StringLength(11)]
        public string SPECODE { get; set; }
        [StringLength(11)]
        public string CYPHCODE { get; set; }
        /// <summary>
        /// Links to other records are plain nullable ints, so a missing link is null and no
        /// existence check happens in this class.
        /// </summary>
        public Nullable<int> CLIENTREF { get; set; }
        public Nullable<int> RECVREF { get; set; }
        public Nullable<int> ACCOUNTREF { get; set; }
        public Nullable<int> CENTERREF { get; set; }
        public Nullable<short> SOURCEINDEX { get; set; }
        public Nullable<short> SOURCECOSTGRP { get; set; }
        public Nullable<short> UPDCURR { get; set; }
        /// <summary>
        /// Totals are nullable doubles, so arithmetic on them needs a null check or
        /// GetValueOrDefault. No code here keeps GROSSTOTAL, NETTOTAL and the discount, expense,
        /// promotion and VAT totals consistent with each other; whoever fills them must do that.
        /// </summary>
        public Nullable<double> GENEL_TOPLAM { get; set; }
        public Nullable<double> ADDDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTS { get; set; }
        public Nullable<double> TOTALDISCOUNTED { get; set; }
        public Nullable<double> ADDEXPENSES { get; set; }
        public Nullable<double> TOTALEXPENSES { get; set; }
        public Nullable<double> TOTALPROMOTIONS { get; set; }
        public Nullable<double> TOTALVAT { get; set; }
        public Nullable<double> GROSSTOTAL { get; set; }
        public Nullable<double> NETTOTAL { get; set; }
        /// <summary>
        /// REPORTRATE and REPORTNET are stored independently; nothing here derives REPORTNET from
        /// NETTOTAL and REPORTRATE.
        /// </summary>
        public Nullable<double> REPORTRATE { get; set; }
        public Nullable<double> REPORTNET { get; set; }
        /// <summary>
        /// Six free-text fields, each capped at 51 characters and validated separately, so one
        /// over-long field fails on its own.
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
        public Nullable<int> EXTENREF { get; set; }
        public Nullable<int> PAYDEFREF { get; set; }
        public Nullable<short> PRINTCNT { get; set; }
        public Nullable<short> BRANCH { get; set; }
        public Nullable<short> DEPARTMENT { get; set; }
        public Nullable<short> STATUS { get; set; }
        /// <summary>
        /// Creation audit data is spread over five nullable members: a short user number, a date
        /// and three short parts for hour, minute and second. Code recording a creation time has to
        /// fill the date and all three parts itself.
        /// </summary>
        public Nullable<short> CAPIBLOCK_CREATEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_CREADEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_CREATEDSEC { get; set; }
        /// <summary>
        /// Modification audit data uses the same five-part layout as the creation members above.
        /// </summary>
        public Nullable<short> CAPIBLOCK_MODIFIEDBY { get; set; }
        public Nullable<System.DateTime> CAPIBLOCK_MODIFIEDDATE { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDHOUR { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDMIN { get; set; }
        public Nullable<short> CAPIBLOCK_MODIFIEDSEC { get; set; }
        public Nullable<int> SALESMANREF { get; set; }
        [StringLength(13)]
        public string SHPTYPCOD { get; set; }
        [StringLength(13)]
        public string SHPAGNCOD { get; set; }
        public Nullable<short> GENEXCTYP { get; set; }
        public Nullable<short> LINEEXCTYP { get; set; }
        [StringLength(17)]
        public string TRADINGGRP { get; set; }
        public Nullable<short> TEXTINC { get; set; }
        public Nullable<short> SITEID { get; set; }
        public Nullable<short> RECSTATUS { get; set; }
        public Nullable<int> ORGLOGICREF { get; set; }
        public Nullable<short> FACTORYNR { get; set; }
        public Nullable<int> WFSTATUS { get; set; }
        public Nullable<int> SHIPINFOREF { get; set; }
        [StringLength(51)]
        public string CUSTORDNO { get; set; }
        public Nullable<short> SENDCNT { get; set; }
        public Nullable<short> DLVCLIENT { get; set; }
        [StringLength(21)]
        public string DOCTRACKINGNR { get; set; }
        /// <summary>
        /// Flags such as CANCELLED are nullable shorts rather than bools, so code compares numbers
        /// and must treat null as a separate case.
        /// </summary>
        public Nullable<short> CANCELLED { get; set; }
        [StringLength(25)]
        public string ORGLOGOID { get; set; }
        public Nullable<int> OFFERREF { get; set; }
        public Nullable<int> OFFALTREF { get; set; }
        public Nullable<short> TYP { get; set; }
        public Nullable<short> ALTNR { get; set; }
        public Nullable<double> ADVANCEPAYM { get; set; }
        public Nullable<short> TRCURR { get; set; }
        /// <summary>
        /// TRRATE and TRNET sit beside TRCURR with no derivation between them in this class.
        /// </summary>
        public Nullable<double> TRRATE { get; set; }
        public Nullable<double> TRNET { get; set; }
        public Nullable<short> PAYMENTTYPE { get; set; }
        public Nullable<short> ONLYONEPAYLINE { get; set; }
        public Nullable<short> OPSTAT { get; set; }
        public Nullable<short> WITHPAYTRANS { get; set; }
        public Nullable<int> PROJECTREF { get; set; }
        public Nullable<int> WFLOWCRDREF { get; set; }
        public Nullable<short> UPDTRCURR { get; set; }
        public Nullable<short> AFFECTCOLLATRL { get; set; }
        public Nullable<System.DateTime> POFFERBEGDT { get; set; }
        public Nullable<System.DateTime> POFFERENDDT { get; set; }
        [StringLength(17)]
        public string REVISNR { get; set; }
        public Nullable<short> LASTREVISION { get; set; }
        public Nullable<short> CHECKAMOUNT { get; set; }
        public Nullable<int> SLSOPPRREF { get; set; }
        public Nullable<int> SLSACTREF { get; set; }
        public Nullable<int> SLSCUSTREF { get; set; }
        public Nullable<short> AFFECTRISK { get; set; }
        public Nullable<double> TOTALADDTAX { get; set; }
        public Nullable<double> TOTALEXADDTAX { get; set; }
        public Nullable<short> APPROVE { get; set; }
        public Nullable<System.DateTime> APPROVEDATE { get; set; }
        public Nullable<short> CHECKPRICE { get; set; }
        public Nullable<short> TRANSFERWITHPAY { get; set; }
        public Nullable<int> FCSTATUSREF { get; set; }
        public Nullable<short> CHECKTOTAL { get; set; }
        /// <summary>
        /// GUID is held as text rather than System.Guid, so no format check applies beyond the
        /// 37-character cap.
        /// </summary>
        [StringLength(37)]
        public string GUID { get; set; }
        public Nullable<short> CANTCREDEDUCT { get; set; }
        public Nullable<short> DEDUCTIONPART1 { get; set; }
        public Nullable<short> DEDUCTIONPART2 { get; set; }
        [StringLength(51)]
        public string GLOBALID { get; set; }
        public Nullable<short> DEFAULTFICHE { get; set; }
        public Nullable<int> LEASINGREF { get; set; }
        [StringLength(25)]
        public string CAMPAIGNCODE { get; set; }
        public Nullable<double> ADDEXPENSESVAT { get; set; }
        public Nullable<double> TOTALEXPENSESVAT { get; set; }
        public Nullable<short> DEVIR { get; set; }
        public Nullable<System.DateTime> PRINTDATE { get; set; }
        [StringLength(11)]
        public string DELIVERYCODE { get; set; }
        public Nullable<short> EINVOICETYP { get; set; }
        public Nullable<short> EINVOICE { get; set; }
        public Nullable<int> PUBLICBNACCREF { get; set; }
        public Nullable<short> ACCEPTEINVPUBLIC { get; set; }
        public Nullable<short> INSTEADOFDESP { get; set; }
        [StringLength(11)]
        public string VATEXCEPTCODE { get; set; }
        [StringLength(201)]
        public string VATEXCEPTREASON { get; set; }
        [StringLength(11)]
        public string ATAXEXCEPTCODE { get; set; }
        [StringLength(201)]
        public string ATAXEXCEPTREASON { get; set; }
        public Nullable<short> TAXFREECHX { get; set; }
        public Nullable<System.DateTime> ORGDATE { get; set; }
        public Nullable<short> ACTRENTING { get; set; }
        public Nullable<double> ADDDISCOUNTSVAT { get; set; }
        public Nullable<int> NOTIFYCRDREF { get; set; }
        public Nullable<short> PAYERTYPE { get; set; }
        [StringLength(37)]
        public string PAYERID { get; set; }
    
        /// <summary>
        /// Three spare text fields, each capped at 250 characters.
        /// </summary>
        [StringLength(250)]
        public string SPEC_FIELD1 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD2 { get; set; }
        [StringLength(250)]
        public string SPEC_FIELD3 { get; set; }
    
        /// <summary>
        /// IS_SYNC is a nullable short here, while other models use int or bool for a member of the
        /// same name.
        /// </summary>
        public Nullable<short> IS_SYNC { get; set; }
        /// <summary>
        /// CREATED_USER and MODIFIED_USER are nullable ints kept apart from the short
        /// CAPIBLOCK_CREATEDBY and CAPIBLOCK_MODIFIEDBY above; nothing keeps the pairs in step.
        /// </summary>
        public Nullable<int> CREATED_USER { get; set; }
        public Nullable<int> MODIFIED_USER { get; set; }
    }
}
