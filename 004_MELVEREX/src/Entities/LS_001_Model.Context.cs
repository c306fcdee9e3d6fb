/*
 * Declares a nested graph of plain data classes for one transaction record, with no behaviour
 * beyond property storage. An SD_TRANSACTION sits at the root: its ATTACHMENT_ARP holds a list of
 * items rows, each items row can carry a PAYMENT_LIST of Payment entries, its ATTACHMENT_BANK
 * holds a list of AtachmentBankItems, and its DataObjectParameter carries four flags. Callers
 * build the graph top down and must create each wrapper and list before adding to it, because
 * every nested object and list except DataObjectParameter starts as null. No property is computed
 * from another, so related values must be filled in consistently by the caller.
 */
using System.Collections.Generic;

namespace MELVEREX.Entities
{
    /// <summary>
    /// Serves as a container that scopes the nested types and declares no instance data, so an
    /// instance of it holds nothing; code works with the nested classes directly, for example new
    /// RestServisNakitTahsilatOdemeEntity.SD_TRANSACTION().
    /// </summary>
    public class RestServisNakitTahsilatOdemeEntity
    {
        /// <summary>
        /// Empty parameterless constructor, equivalent to the implicit default constructor C# would
        /// provide; it would only matter if another constructor were added, since that would
        /// suppress the implicit one.
        /// </summary>
        public RestServisNakitTahsilatOdemeEntity() { }
        /// <summary>
        /// Root record of the graph. Every int and double field starts at 0, every DateTime at
        /// DateTime.MinValue, and every string or nested object at null except DataObjectParameter,
        /// so a reader cannot tell an unset field from one deliberately set to 0.
        /// </summary>
        public class SD_TRANSACTION
        {
            public int INTERNAL_REFERENCE { get; set; }
            public int TYPE { get; set; }
            public string SD_CODE { get; set; }
            public int CARDREF { get; set; }
            public int VCARDREF { get; set; }
            public int CROSS_DATA_REFERENCE { get; set; }
            public int CLIENTREF { get; set; }
            public int ACCREF { get; set; }
            public int CENTERREF { get; set; }
            public int CSACCREF { get; set; }
            public int CSCENTERREF { get; set; }
            /// <summary>
            /// The date and the time of day are held apart: DATE is a DateTime while HOUR and
            /// MINUTE are separate ints, and nothing here checks that they stay within 0 to 23 and
            /// 0 to 59 or that DATE's own time part agrees with them.
            /// </summary>
            public System.DateTime DATE { get; set; }
            public int HOUR { get; set; }
            public int MINUTE { get; set; }
            public int DIVISION { get; set; }
            public int DEPARTMENT { get; set; }
            public int DEST_DIVISION { get; set; }
            public int DEST_DEPARTMENT { get; set; }
            public string NUMBER { get; set; }
            public string MASTER_TITLE { get; set; }
            public string DESCRIPTION { get; set; }
            /// <summary>
            /// AMOUNT and SIGN are independent fields; nothing here derives one from the other or
            /// forces AMOUNT to be non-negative, so the meaning of a pair such as AMOUNT 100 with
            /// SIGN 1 rests with the code that reads it.
            /// </summary>
            public double AMOUNT { get; set; }
            public int SIGN { get; set; }
            /// <summary>
            /// Each rate sits beside the amount it is paired with by name, but nothing is
            /// calculated here: setting AMOUNT to 100 and RC_XRATE to 2 leaves RC_AMOUNT at 0 until
            /// the caller sets it too.
            /// </summary>
            public double RC_XRATE { get; set; }
            public double RC_AMOUNT { get; set; }
            public double TC_XRATE { get; set; }
            public double TC_AMOUNT { get; set; }
            public int CURR_TRANS { get; set; }
            public int GL_POSTED { get; set; }
            public int CANCELLED { get; set; }
            public int ACCFICHEREF { get; set; }
            public int PRINT_COUNTER { get; set; }
            /// <summary>
            /// PRINT_DATE, like the other DateTime fields, cannot be null; an unset value reads as
            /// DateTime.MinValue rather than as missing, so consumers that need to detect absence
            /// must compare against that value.
            /// </summary>
            public System.DateTime PRINT_DATE { get; set; }
            public int CREATED_BY { get; set; }
            public System.DateTime DATE_CREATED { get; set; }
            public int HOUR_CREATED { get; set; }
            public int MIN_CREATED { get; set; }
            public int SEC_CREATED { get; set; }
            public int MODIFIED_BY { get; set; }
            public System.DateTime DATE_MODIFIED { get; set; }
            public int HOUR_MODIFIED { get; set; }
            public int MIN_MODIFIED { get; set; }
            public int SEC_MODIFIED { get; set; }
            public int CANCELLEDACC { get; set; }
            public int CURRSEL_TOTALS { get; set; }
            public int CURRSEL_DETAILS { get; set; }
            public int TEXTINC { get; set; }
            public int DATA_SITEID { get; set; }
            public int DATA_REFERENCE { get; set; }
            /// <summary>
            /// Property and type share the name ATTACHMENT_ARP; C# resolves the type to the sibling
            /// nested class, and the property starts as null, so it must be assigned before its
            /// items list can be reached.
            /// </summary>
            public ATTACHMENT_ARP ATTACHMENT_ARP { get; set; }
            public int TEXTCHG { get; set; }
            public double SMMVATRATE { get; set; }
            public double INCOMETAXRATE { get; set; }
            public double FUNDSHARERATE { get; set; }
            public int OPTIONTYPE { get; set; }
            public int GPTAXACC { get; set; }
            public int FUNDACC { get; set; }
            public int SMMVATACC { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public double INFLATION_IDX { get; set; }
            public int TRAN_GRP_LINE_NO { get; set; }
            public double CASH_INFLDX { get; set; }
            public int INVOICE_ORGLOGOID { get; set; }
            public int VAT_INC { get; set; }
            public double VAT_RAT { get; set; }
            public int VAT_ACCREF { get; set; }
            public double VAT_TOT { get; set; }
            public int PROJECTREF { get; set; }
            public int STATUS { get; set; }
            public int AFFECT_COLLATRL { get; set; }
            public int GRPFIRMTRANS { get; set; }
            public string DOC_NUMBER { get; set; }
            public int CONTROL_INFO { get; set; }
            public string POS_TRANSFER_INFO { get; set; }
            public int CS_TRANS_REFERENCE { get; set; }
            public int APPROVE { get; set; }
            public System.DateTime APPROVE_DATE { get; set; }
            public int ACC_FICHE_SITEID { get; set; }
            public System.DateTime DOC_DATE { get; set; }
            public int SMMVATCENTREF { get; set; }
            public int CASH_ACC_REF { get; set; }
            public int CASH_OHP_REF { get; set; }
            public int CAN_DEDUCT { get; set; }
            public int DEDUCTION_PART1 { get; set; }
            public int DEDUCTION_PART2 { get; set; }
            public int CANT_CRE_DEDUCT { get; set; }
            public int INC_DEDUCT_AMOUNT { get; set; }
            public int SMMVATDEDUCTACCREF { get; set; }
            public int SMMVATDEDUCTCENREF { get; set; }
            public int SMMVATDEDUCTOTHACCREF { get; set; }
            public int SMMVATDEDUCTOTHCENREF { get; set; }
            public string SALESMAN_CODE { get; set; }
            public int SALESMANREF { get; set; }
            public int CL_TR_CURR { get; set; }
            public double CL_TR_RATE { get; set; }
            public double CL_TR_NET { get; set; }
            public int OFFER_REFERENCE { get; set; }
            public int CRCARD_WIZARD { get; set; }
            public int AFFECT_COST { get; set; }
            public int CANCEL_AUTO_CAMP_PROC { get; set; }
            public int CANCEL_AUTO_GL_PROC { get; set; }
            public int TIME { get; set; }
            public int EINVOICE { get; set; }
            public double STOPPAGE_AMOUNT { get; set; }
            public double STOPPAGE_AMOUNT_TC { get; set; }
            public double STOPPAGE_AMOUNT_RC { get; set; }
            public double FUNDSHARE_AMOUNT { get; set; }
            public double FUNDSHARE_AMOUNT_TC { get; set; }
            public double FUNDSHARE_AMOUNT_RC { get; set; }
            public double VAT_AMOUNTX { get; set; }
            public double VAT_AMOUNTX_TC { get; set; }
            public double VAT_AMOUNTX_RC { get; set; }
            public double DEDUCTION_AMOUNT { get; set; }
            public double DEDUCTION_AMOUNT_TC { get; set; }
            public double DEDUCTION_AMOUNT_RC { get; set; }
            /// <summary>
            /// From here each total comes as three parallel fields, a plain one and ones suffixed
            /// _TC and _RC; they are separate storage, so changing one never adjusts the other two.
            /// </summary>
            public double TOTAL_VAT { get; set; }
            public double TOTAL_VAT_TC { get; set; }
            public double TOTAL_VAT_RC { get; set; }
            public double GROSS_AMOUNT { get; set; }
            public double GROSS_AMOUNT_TC { get; set; }
            public double GROSS_AMOUNT_RC { get; set; }
            public double NET_AMOUNT { get; set; }
            public double NET_AMOUNT_TC { get; set; }
            public double NET_AMOUNT_RC { get; set; }
            public double CROSS_TC_XRATE { get; set; }
            public int CROSS_TC_CURR { get; set; }
            public double CROSS_TC_AMOUNT { get; set; }
            /// <summary>
            /// GUID is a plain string rather than System.Guid, so no format is enforced and an
            /// unset value is null.
            /// </summary>
            public string GUID { get; set; }
            public System.DateTime EBOOK_DOCDATE { get; set; }
            public int EBOOK_NODOCUMENT { get; set; }
            public int EBOOK_DOCTYPE { get; set; }
            public int EBOOK_NOPAY { get; set; }
            public int ETRADE_STATUS { get; set; }
            public int ETRADE_GRPKOD { get; set; }
            public int ETRADE_SENDMOD { get; set; }
            public int ETRADE_ISCOMP { get; set; }
            public string AUXIL_CODE { get; set; }
            public string AUTH_CODE { get; set; }


            /// <summary>
            /// Written with the outer class prefix, but it names the same nested ATTACHMENT_BANK
            /// type an unqualified reference would; it starts null like ATTACHMENT_ARP.
            /// </summary>
            public RestServisNakitTahsilatOdemeEntity.ATTACHMENT_BANK ATTACHMENT_BANK { get; set; }
            /// <summary>
            /// The one nested object created up front: the initializer runs for each new
            /// SD_TRANSACTION, giving every instance its own DataObjectParameter with the defaults
            /// below, so callers can set its flags without a null check unless they have replaced
            /// it with null.
            /// </summary>
            public DataObjectParameter DataObjectParameter { get; set; } = new DataObjectParameter();
        }

        /// <summary>
        /// Four option flags attached to the root record; three of them default to false as plain
        /// bools do.
        /// </summary>
        public class DataObjectParameter
        {
            public bool ApplyCampaignOnPreSave { get; set; }
            public bool ApplyConditionOnPreSave { get; set; }
            public bool FormSeriLotLinesOnPreSave { get; set; }
            /// <summary>
            /// The only flag that starts true, so a record built without touching
            /// DataObjectParameter has this one set and the other three cleared.
            /// </summary>
            public bool FillAccCodesOnPreSave { get; set; } = true;
        }

        /// <summary>
        /// Wrapper whose sole content is a list of items rows; the wrapper and the list are
        /// separate nulls, so both new ATTACHMENT_ARP() and a new List&lt;items&gt;() are needed
        /// before rows can be added.
        /// </summary>
        public class ATTACHMENT_ARP
        {
            public List<items> items { get; set; }
        }
        /// <summary>
        /// Same shape as ATTACHMENT_ARP but for AtachmentBankItems rows; its items list likewise
        /// starts null, and an empty list is distinct from a missing one.
        /// </summary>
        public class ATTACHMENT_BANK
        {
            public List<AtachmentBankItems> items { get; set; }
        }
        /// <summary>
        /// One row of the bank attachment, with references, a description and amounts; DEBIT and
        /// AMOUNT are separate doubles and SIGN is a separate int, none of them tied together here.
        /// </summary>
        public class AtachmentBankItems
        {
            public string DOC_NUMBER { get; set; }
            public int TRCODE { get; set; }
            public int TYPE { get; set; }
            public int BANKREF { get; set; }
            public int BANKACCREF { get; set; }
            public string DESCRIPTION { get; set; }
            public int BNACCREF { get; set; }
            public double DEBIT { get; set; }
            public double AMOUNT { get; set; }
            public double TC_AMOUNT { get; set; }
            public int MODULENR { get; set; }
            public int SIGN { get; set; }
        }
        /// <summary>
        /// One row under ATTACHMENT_ARP, used under its lowercase name as the list element type
        /// above. It repeats many root-level fields such as DATE, DIVISION, DEPARTMENT and the
        /// amounts as its own copies, so values set on SD_TRANSACTION are not seen here unless the
        /// caller copies them.
        /// </summary>
        public class items
        {
            public int INTERNAL_REFERENCE { get; set; }
            public string ARP_CODE { get; set; }
            public int CLIENTREF { get; set; }
            public int CLACCREF { get; set; }
            public int CLCENTERREF { get; set; }
            public int CASHCENTERREF { get; set; }
            public int CASHACCOUNTREF { get; set; }
            public int VIRMANREF { get; set; }
            public int SOURCEFREF { get; set; }
            public System.DateTime DATE { get; set; }
            public int DEPARTMENT { get; set; }
            public int DIVISION { get; set; }
            public int MODULENR { get; set; }
            public int TRCODE { get; set; }
            public int LINENR { get; set; }
            public string TRANNO { get; set; }
            public string DOC_NUMBER { get; set; }
            public string DESCRIPTION { get; set; }
            public int GL_POSTED { get; set; }
            /// <summary>
            /// DEBIT and CREDIT are both stored; nothing stops both being non-zero, and SIGN below
            /// is independent of which one is filled.
            /// </summary>
            public double DEBIT { get; set; }
            public double CREDIT { get; set; }
            public int SIGN { get; set; }
            public double TOTAL_VAT { get; set; }
            public double TOTAL_VAT_TC { get; set; }
            public double TOTAL_VAT_RC { get; set; }
            public double GROSS_AMOUNT { get; set; }
            public double GROSS_AMOUNT_TC { get; set; }
            public double GROSS_AMOUNT_RC { get; set; }
            public double NET_AMOUNT { get; set; }
            public double NET_AMOUNT_TC { get; set; }
            public double NET_AMOUNT_RC { get; set; }
            public double AMOUNT { get; set; }
            public int CURR_TRANS { get; set; }
            public double TC_XRATE { get; set; }
            public double TC_AMOUNT { get; set; }
            public double RC_XRATE { get; set; }
            public double RC_AMOUNT { get; set; }
            public int BNLN_TC_CURR { get; set; }
            public double BNLN_TC_XRATE { get; set; }
            public double BNLN_TC_AMOUNT { get; set; }
            public int EXTENREF { get; set; }
            public int PAYDEFREF { get; set; }
            public int ACCFICHEREF { get; set; }
            public int PRINTCNT { get; set; }
            public System.DateTime PRINT_DATE { get; set; }
            public int CREATED_BY { get; set; }
            public int HOUR_CREATED { get; set; }
            public int MIN_CREATED { get; set; }
            public int SEC_CREATED { get; set; }
            public int MODIFIED_BY { get; set; }
            public int HOUR_MODIFIED { get; set; }
            public int MIN_MODIFIED { get; set; }
            public int SEC_MODIFIED { get; set; }
            public int CANCELLED { get; set; }
            public int TRGFLAG { get; set; }
            public int CURRSEL_TRANS { get; set; }
            public int SINGLE_PAYMENT { get; set; }
            public int DISCOUNTED { get; set; }
            public double DISCOUNT_RATE { get; set; }
            public double STOPPAGE_AMOUNT { get; set; }
            public double STOPPAGE_AMOUNT_TC { get; set; }
            public double STOPPAGE_AMOUNT_RC { get; set; }
            public double VAT_RATE { get; set; }
            public double VAT_AMOUNTX { get; set; }
            public double VAT_AMOUNTX_TC { get; set; }
            public double VAT_AMOUNTX_RC { get; set; }
            public double DISCOUNTED_AMOUNT { get; set; }
            public int DISCACCREF { get; set; }
            public int DISCCENREF { get; set; }
            public int VATRACCREF { get; set; }

            /// <summary>
            /// Each items row can own its own list of Payment entries through this wrapper, which
            /// starts null, so the graph nests a list inside every element of another list.
            /// </summary>
            public RestServisNakitTahsilatOdemeEntity.PAYMENT_LIST PAYMENT_LIST { get; set; }//PAYMENT_LIST
            public int VATRCENREF { get; set; }
            public int PAYMENTREF { get; set; }
            public int DATA_REFERENCE { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public int DATA_SITEID { get; set; }
            public double INFLATION_IDX { get; set; }
            public int CASH_TRAN_GRPLINE_NO { get; set; }
            public double CASH_INFLDX { get; set; }
            public int CASH_ORGLOGOID { get; set; }
            public int INVOICE_ORGLOGOID { get; set; }
            public int PROJECTREF { get; set; }
            public int EXIM_FILEREF { get; set; }
            public int EXIM_FILELINENR { get; set; }
            public int EXIM_PROCNR { get; set; }
            public double FUNDSHARERAT { get; set; }
            public double FUNDSHARE_AMOUNT { get; set; }
            public double FUNDSHARE_AMOUNT_TC { get; set; }
            public double FUNDSHARE_AMOUNT_RC { get; set; }
            /// <summary>
            /// MONTH and YEAR are free ints kept apart from DATE and DOC_DATE; nothing keeps them
            /// consistent, so a row can carry any MONTH value whatever its DATE says.
            /// </summary>
            public int MONTH { get; set; }
            public int YEAR { get; set; }
            public int AFFECT_COLLATRL { get; set; }
            public int GRPFIRMTRANS { get; set; }
            public int AFFECT_RISK { get; set; }
            public int BANKACCREF { get; set; }
            public int BNACCREF { get; set; }
            public int BNCENTERREF { get; set; }
            public System.DateTime DEVIR_PROC_DATE { get; set; }
            public System.DateTime DOC_DATE { get; set; }
            public int SALESMANREF { get; set; }
            public string SALESMAN_CODE { get; set; }
            public int POSCOMMACCREF { get; set; }
            public int POSCOMMCENREF { get; set; }
            public int POINTCOMMACCREF { get; set; }
            public int POINTCOMMCENREF { get; set; }
            public double VAT_AMOUNT { get; set; }
            public int RETCCFCREF { get; set; }
            public int CAN_DEDUCT { get; set; }
            public int DEDUCTION_PART1 { get; set; }
            public int DEDUCTION_PART2 { get; set; }
            public double DEDUCTION_AMOUNT { get; set; }
            public double DEDUCTION_AMOUNT_TC { get; set; }
            public double DEDUCTION_AMOUNT_RC { get; set; }
            public int CANT_CRE_DEDUCT { get; set; }
            public int INC_DEDUCT_AMOUNT { get; set; }
            public int VAT_DEDUCT_ACCREF { get; set; }
            public int VAT_DEDUCT_CENREF { get; set; }
            public int VAT_DEDUCT_OTHACCREF { get; set; }
            public int VAT_DEDUCT_OTHCENREF { get; set; }
            public int DISTRIBUTION_TYPE_FNO { get; set; }

            public int OFFER_REFERENCE { get; set; }
            public int AFFECT_COST { get; set; }

        }

        /// <summary>
        /// Wrapper around the Payment list, whose member is named payment in lower case and, like
        /// the other lists, starts null.
        /// </summary>
        public class PAYMENT_LIST
        {
            public List<Payment> payment { get; set; }
        }
        /// <summary>
        /// One payment entry under an items row. It holds no reference back to its parent row
        /// beyond whatever int values the caller places in fields such as FICHEREF and
        /// FICHELINEREF.
        /// </summary>
        public class Payment 
        {
            public int INTERNAL_REFERENCE { get; set; }
            public int CARDREF { get; set; }
            public System.DateTime DATE { get; set; }
            public int MODULENR { get; set; }
            public int SIGN { get; set; }
            public int FICHEREF { get; set; }
            public int FICHELINEREF { get; set; }
            public int TRCODE { get; set; }
            /// <summary>
            /// TOTAL and PAID are separate doubles and the unpaid part is neither stored nor
            /// derived here, so with TOTAL 500 and PAID 200 a reader must work out the 300 itself.
            /// </summary>
            public double TOTAL { get; set; }
            public double PAID { get; set; }
            public int DAYS { get; set; }
            public double EARLYINTRATE { get; set; }
            public double LATELYINTRATE { get; set; }
            public int CROSSREF { get; set; }
            public int PAIDINCASH { get; set; }
            public int CANCELLED { get; set; }
            public System.DateTime PROCDATE { get; set; }
            public int TRCURR { get; set; }
            public double TRRATE { get; set; }
            public double REPORTRATE { get; set; }
            public int MODIFIED { get; set; }
            public int REMIND_LEVEL { get; set; }
            public int REMIND_SENT { get; set; }
            public int CROSSCURR { get; set; }
            public double CROSSTOTAL { get; set; }
            public int DISCOUNTED { get; set; }
            public int DATE_SITEID { get; set; }
            public int DATA_REFERENCE { get; set; }
            public int WFSTATUS { get; set; }
            public double CLOSINGRATE { get; set; }
            /// <summary>
            /// Like the other DateTime fields, DISCOUNT_DUEDATE is non-nullable and reads as
            /// DateTime.MinValue when left unset.
            /// </summary>
            public System.DateTime DISCOUNT_DUEDATE { get; set; }
            public int OP_STATUS { get; set; }
            public int XML_ATTRIBUTE { get; set; }
            public double INFLATION_IDX { get; set; }
            public int PAY_NO { get; set; }
            public double DELAY_TOTAL { get; set; }
            public int LAST_SEND_REM_LEV { get; set; }
            public int POINT_TRANS { get; set; }
            public System.DateTime BANK_PAY_DATE { get; set; }
            public double POS_COMSN { get; set; }
            public double POINT_COMSN { get; set; }
            public int BANKACCREF { get; set; }
            public int PAYMENT_TYPE { get; set; }
            public int CASHACCREF { get; set; }
            public double TRNET { get; set; }
            public int REPAYPLANREF { get; set; }
            public double DUEDIFF_COMSN { get; set; }
            public int CALC_TYPE { get; set; }
            public double NET_TOTAL { get; set; }
            public int REPAYPLN_APPLIED { get; set; }
            public int PAYTR_CURR { get; set; }
            public double PAYTR_RATE { get; set; }
            public double PAYTR_NET { get; set; }
            public int BNFCLINE { get; set; }
            public System.DateTime VAL_BEG_DATE { get; set; }
            /// <summary>
            /// OLD_TOTAL sits beside TOTAL with no code keeping them in step; updating TOTAL leaves
            /// OLD_TOTAL as it was.
            /// </summary>
            public double OLD_TOTAL { get; set; }
            public double CURR_DIFF_RATE { get; set; }
            public int CURR_DIFF_CLOSED { get; set; }
            public int CURR_DIFF_CLSREF { get; set; }
        }
    }
}
