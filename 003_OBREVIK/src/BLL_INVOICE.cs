/*
 * Turns order documents into invoice records and posts everything that hangs off each invoice, and
 * separately turns an existing stock slip into an invoice. FaturaKaydet walks the incoming orders
 * one by one, each inside its own database transaction. For each order it checks for an existing
 * invoice, builds and saves the invoice header, then may create a stock slip, and posts ledger,
 * payment and risk entries. It then writes every detail line, plus extra discount lines, through
 * one shared BLL_STLINE instance. IrsaliyedenDonustur copies a stock slip into a new invoice and
 * marks the slip and its lines as billed. GetParentLineRef finds the stock line that a free-goods
 * line hangs under.
 */
using static MELVEREX.BaseRepository;
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;
using System.Data.Entity;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;
using MELVEREX.Entities.Objects;

namespace OBREVIK
{
    /// <summary>
    /// Invoice business class over the LG_001_01_INVOICE entity; GetAll and Add come from the
    /// generic base. The period dates, firm settings, system settings and connection string used
    /// below are members not declared in this class.
    /// </summary>
    public class BLL_INVOICE : BllBaseAbstract<LG_001_01_INVOICE>
    {
        /// <summary>
        /// Saves a batch of orders as invoices and reports, by the order's PK_ID, which were added,
        /// which already existed and which failed. Orders outside the accounting period or with no
        /// detail lines are skipped and appear in none of the three lists.
        /// </summary>
        public BelgeKayitSonuc FaturaKaydet(List<_ORDERFICHE_WITH_DETAILS> siparisVeDetaylari)
        {
            // All three result lists are created up front, so callers always get empty lists
            // rather than null when nothing lands in a category.
            BelgeKayitSonuc sonuc = new BelgeKayitSonuc();
            sonuc.EklenemeyenKayitlar = new List<int>();
            sonuc.EklenenKayitlar = new List<int>();
            sonuc.VarOlanKayıtlar = new List<int>();

            // One stock-line service is reused for every line of every order in the batch,
            // including the extra discount lines.
            var StfiService = new BLL_STLINE();

            // Eklenecek fişlerin numaralarının her birini bir listeye atıyorum.
            var eklenecekFaturaFisNumaralari = siparisVeDetaylari.Select(a => a.ORDER_FICHE.FICHENO).ToList();
            // Eklenecek fiş numarası bilgilerinin olduğu liste.
            var faturaFisNumaraListesi = new BLL_INVOICE().GetAll(where: a => eklenecekFaturaFisNumaralari.Contains(a.FICHENO)).ToList();

            // Each entry pairs an order header (ORDER_FICHE) with its detail lines
            // (ORDER_DETAILS); the header's PK_ID is what goes into the result lists.
            foreach (var Fatura in siparisVeDetaylari)
            {
                // The upper bound is the period end date plus one day minus one minute. With
                // ENDDATE at midnight on the last day, orders stamped up to 23:59 of that day
                // pass. Orders with a null DATE_ fail the lifted comparisons and are skipped.
                if (Fatura.ORDER_FICHE.DATE_ >= logoFirmaDonemBilgileri.BEGDATE && Fatura.ORDER_FICHE.DATE_ <= logoFirmaDonemBilgileri.ENDDATE.Value.AddDays(1).AddMinutes(-1) && Fatura.ORDER_DETAILS.Count > 0)
                {
                    // Every order gets its own transaction. An exception anywhere in the block
                    // below rolls back this order only and records it as failed, and the loop
                    // carries on with the next order.
                    using (var transaction = new A_MODEL(conStr).Database.BeginTransaction())
                    {
                        try
                        {
                            // Below, the header is cast to LG_001_01_ORFICHE again and again. If
                            // it is any other runtime type, the cast throws, and the order ends up
                            // in the failed list through the catch.
                            LS_Siparis orderFiche = Fatura.ORDER_FICHE;

                            // The customer's risk row, or null when none exists. It drives
                            // AFFECTRISK and is passed to the risk update later.
                            var riskInfo = new BLL_CLRNUMS().GetAll(where: a => a.CLCARDREF == orderFiche.CLIENTREF).FirstOrDefault();
                            // An invoice counts as already present only when both FICHENO and
                            // TRCODE match the order's. Such orders are reported as existing, and
                            // nothing is written for them.
                            if (faturaFisNumaraListesi.Where(a => a.FICHENO == orderFiche.FICHENO && a.TRCODE == orderFiche.TRCODE).ToList().Count < 1)
                            {
                                // These defaults apply to any order TRCODE not handled below. They
                                // give invoice TRCODE 8, ESTATUS 38 and SENDMOD 4. The blocks that
                                // follow overwrite only the values they name.
                                short GRPCODE = 2;
                                short TRCODE = 8;
                                short RECSTATUS = 0;
                                short SOURCEINDEX = 3;
                                short SENDMOD = 4;
                                short ESTATUS = 38;
                                short FROMUDFFICHE = 0;

                                // eğer alış faturası ise bunların değerleri farklı olması gerekir.
                                if (Fatura.ORDER_FICHE.TRCODE == 1)
                                {
                                    GRPCODE = 1;
                                    TRCODE = 1;
                                    RECSTATUS = 12;
                                    SOURCEINDEX = 1;
                                    ESTATUS = 31;
                                    FROMUDFFICHE = 1;
                                    SENDMOD = 1;
                                }
                                // Codes 2 and 3 keep GRPCODE 2 but switch to SENDMOD 1 and
                                // FROMUDFFICHE 1. Code 6 switches only GRPCODE, TRCODE and
                                // ESTATUS. Code 7 switches only TRCODE and ESTATUS, so it keeps
                                // SENDMOD 4.
                                if (Fatura.ORDER_FICHE.TRCODE == 2)
                                {
                                    TRCODE = 2;
                                    RECSTATUS = 12;
                                    SOURCEINDEX = 1;
                                    ESTATUS = 32;
                                    FROMUDFFICHE = 1;
                                    SENDMOD = 1;
                                }
                                else if (Fatura.ORDER_FICHE.TRCODE == 3)
                                {
                                    TRCODE = 3;
                                    SOURCEINDEX = 1;
                                    SENDMOD = 1;
                                    RECSTATUS = 12;
                                    ESTATUS = 33;
                                    FROMUDFFICHE = 1;
                                }
                                else if (Fatura.ORDER_FICHE.TRCODE == 6)
                                {
                                    GRPCODE = 1;
                                    TRCODE = 6;
                                    ESTATUS = 36;
                                }
                                else if (Fatura.ORDER_FICHE.TRCODE == 7)
                                {
                                    TRCODE = 7;
                                    ESTATUS = 37;
                                }

                                // When the order has no date, the current time is used for the
                                // time fields and the creation stamps.
                                var siparisTarih = orderFiche.DATE_ ?? DateTime.Now;

                                int Saniye = siparisTarih.Second;
                                int Dakika = siparisTarih.Minute;
                                int Saat = siparisTarih.Hour;

                                // Packs the time of day as hour times 2^24 plus minute times 2^16
                                // plus second times 2^8. For 14:30:15 that is 234881024 + 1966080
                                // + 3840 = 236850944. The largest value, for 23:59:59, is
                                // 389757696, which still fits the int cast below.
                                long Zaman = Saat * 65536 * 256 + Dakika * 65536 + Saniye * 256;

                                LG_001_01_INVOICE record = new LG_001_01_INVOICE();
                                record.GRPCODE = GRPCODE;
                                record.TRCODE = TRCODE;

                                record.FICHENO = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).FICHENO;
                                // FICHENO is cut to its first 16 characters. The duplicate check
                                // above compared the full, uncut number.
                                if (record.FICHENO.Length > 16) record.FICHENO = record.FICHENO.Substring(0, 16);
                                record.DATE_ = TarihIslemleri.TarihGetir(((LG_001_01_ORFICHE)orderFiche).DATE_, true);
                                record.TIME_ = (int)Zaman;
                                // Optional text codes are stored as empty strings rather than
                                // null; the same pattern repeats for CYPHCODE, SHPAGNCOD,
                                // SHPTYPCOD and TRADINGGRP.
                                record.DOCODE = ((LG_001_01_ORFICHE)orderFiche).DOCODE == null ? "" : ((LG_001_01_ORFICHE)orderFiche).DOCODE;
                                record.SPECODE = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).SPECODE;
                                record.CYPHCODE = orderFiche.CYPHCODE == null ? "" : orderFiche.CYPHCODE;
                                record.CLIENTREF = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).CLIENTREF;
                                // Missing reference numbers (RECVREF, PAYDEFREF, SHIPINFOREF,
                                // PROJECTREF) become 0.
                                record.RECVREF = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).RECVREF ?? 0;
                                record.CENTERREF = 0;
                                record.PAYDEFREF = ((LG_001_01_ORFICHE)orderFiche).PAYDEFREF ?? 0;
                                record.SHPAGNCOD = ((LG_001_01_ORFICHE)orderFiche).SHPAGNCOD == null ? "" : ((LG_001_01_ORFICHE)orderFiche).SHPAGNCOD;
                                record.SHPTYPCOD = ((LG_001_01_ORFICHE)orderFiche).SHPTYPCOD == null ? "" : ((LG_001_01_ORFICHE)orderFiche).SHPTYPCOD;
                                record.ACCOUNTREF = 0;
                                record.SOURCEINDEX = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).SOURCEINDEX == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).SOURCEINDEX;
                                record.SOURCECOSTGRP = 0;
                                record.CANCELLED = 0;
                                record.ACCOUNTED = 0;
                                record.PAIDINCASH = 0;
                                record.FROMKASA = 0;
                                record.ENTEGSET = 247;
                                record.VAT = 20;
                                record.ADDDISCOUNTS = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).ADDDISCOUNTS;
                                record.TOTALDISCOUNTS = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TOTALDISCOUNTS;
                                record.TOTALDISCOUNTED = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TOTALDISCOUNTED;
                                double totaldepozito = 0;
                                try
                                {
                                    // The deposit total is the sum of PRICE times AMOUNT over
                                    // lines with LINETYPE 5. For two such lines at 2.5 × 4 and 1 ×
                                    // 3 the total is 13. If any such line has a null PRICE or
                                    // AMOUNT, reading .Value throws, and the empty catch leaves
                                    // the total at 0.
                                    totaldepozito = Fatura.ORDER_DETAILS.Where(a => a.LINETYPE == 5).Sum(b => (double)b.PRICE.Value * (double)b.AMOUNT.Value);
                                }
                                catch (Exception)
                                {

                                }
                                record.TOTALDEPOZITO = totaldepozito;
                                record.ADDEXPENSES = 0;
                                record.TOTALEXPENSES = 0;
                                record.DISTEXPENSE = 0;
                                record.TOTALPROMOTIONS = 0;
                                record.VATINCGROSS = 0;
                                // Null header totals are stored as 0.
                                record.TOTALVAT = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TOTALVAT == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TOTALVAT;
                                record.GROSSTOTAL = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GROSSTOTAL == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GROSSTOTAL;
                                record.NETTOTAL = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).NETTOTAL == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).NETTOTAL;
                                // Each description longer than 47 characters is cut to 47 and
                                // followed by "...", so a 60-character text is stored as 50
                                // characters. A null description leaves the invoice field unset.
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP1 != null) record.GENEXP1 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP1.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP1.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP1;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP2 != null) record.GENEXP2 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP2.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP2.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP2;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP3 != null) record.GENEXP3 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP3.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP3.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP3;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4 != null) record.GENEXP4 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP5 != null) record.GENEXP5 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP5.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP5.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP5;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP6 != null) record.GENEXP6 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP6.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP6.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP6;
                                if (!string.IsNullOrEmpty(((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4)) record.GENEXP4 = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4.Length > 47 ? ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4.Substring(0, 47) + "..." : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GENEXP4;
                                record.INTERESTAPP = 0;
                                // Currency code and rate default to 0 when the order has none.
                                record.TRCURR = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRCURR == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRCURR;
                                record.TRRATE = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRRATE == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRRATE;
                                // When the order has no transaction-currency net, the local
                                // NETTOTAL is used instead.
                                record.TRNET = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRNET == null ? record.NETTOTAL : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRNET;
                                record.REPORTRATE = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).REPORTRATE ?? 0;
                                record.REPORTNET = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).REPORTNET ?? 0;
                                record.ONLYONEPAYLINE = 0;
                                record.KASTRANSREF = 0;
                                record.PRINTCNT = 0;
                                record.GVATINC = 0;
                                record.BRANCH = 0;
                                // BRANCH, DEPARTMENT and FACTORYNR start at 0 and take the order's
                                // value only when it is not null.
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).BRANCH != null) record.BRANCH = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).BRANCH;
                                record.DEPARTMENT = 0;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).DEPARTMENT != null) record.DEPARTMENT = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).DEPARTMENT;
                                record.ACCFICHEREF = 0;
                                record.ADDEXPACCREF = 0;
                                record.ADDEXPCENTREF = 0;
                                record.DECPRDIFF = 0;
                                record.TIME_ = Ortak.ZamanGetir(siparisTarih);
                                // The creating user falls back to 1 when the order does not carry
                                // one, and the same value is used as the modifying user.
                                record.CAPIBLOCK_CREATEDBY = (short?)(Fatura.ORDER_FICHE.CAPIBLOCK_CREATEDBY ?? 1);
                                record.CAPIBLOCK_CREADEDDATE = siparisTarih;
                                // Hour, minute and second of the order time are stored as separate
                                // short fields next to the creation date.
                                record.CAPIBLOCK_CREATEDHOUR = Int16.Parse(siparisTarih.Hour.ToString());
                                record.CAPIBLOCK_CREATEDMIN = Int16.Parse(siparisTarih.Minute.ToString());
                                record.CAPIBLOCK_CREATEDSEC = Int16.Parse(siparisTarih.Second.ToString());
                                record.CAPIBLOCK_MODIFIEDBY = (short?)(Fatura.ORDER_FICHE.CAPIBLOCK_CREATEDBY ?? 1);
                                record.CAPIBLOCK_MODIFIEDHOUR = record.CAPIBLOCK_MODIFIEDHOUR == 0 ? (Int16?)System.DateTime.Now.Hour : (Int16?)0;
                                record.CAPIBLOCK_MODIFIEDMIN = record.CAPIBLOCK_MODIFIEDMIN == 0 ? (Int16?)System.DateTime.Now.Minute : (Int16?)0;
                                record.CAPIBLOCK_MODIFIEDSEC = record.CAPIBLOCK_MODIFIEDSEC == 0 ? (Int16?)System.DateTime.Now.Second : (Int16?)0;
                                record.SALESMANREF = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).SALESMANREF;
                                record.CANCELLEDACC = 0;
                                record.TRACKNR = "";
                                record.LINEEXCTYP = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).LINEEXCTYP == null ? 0 : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).LINEEXCTYP;
                                record.TRADINGGRP = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRADINGGRP == null ? "" : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRADINGGRP;
                                record.GENEXCTYP = short.Parse("2");
                                record.TEXTINC = 0;
                                record.SITEID = 0;
                                record.RECSTATUS = 1;
                                record.ORGLOGICREF = 0;
                                record.FACTORYNR = 0;
                                if (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).FACTORYNR != null) record.FACTORYNR = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).FACTORYNR;
                                record.WFSTATUS = 0;
                                record.SHIPINFOREF = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).SHIPINFOREF ?? 0;
                                record.DISTORDERREF = 0;
                                record.SENDCNT = 0;
                                record.DLVCLIENT = 0;
                                record.COSTOFSALEFCREF = 0;
                                record.OPSTAT = 0;
                                record.DOCTRACKINGNR = "";
                                record.TOTALADDTAX = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TOTALADDTAX ?? 0;
                                record.TOTALEXADDTAX = 0;
                                record.PAYMENTTYPE = 0;
                                record.INFIDX = 0;
                                record.ACCOUNTEDCNT = 0;
                                record.ORGLOGOID = "";
                                record.FROMEXIM = 0;
                                record.FRGTYPCOD = "";
                                record.EXIMFCTYPE = 0;
                                record.FROMORDWITHPAY = 0;
                                record.PROJECTREF = 0;
                                record.WFLOWCRDREF = 0;
                                record.STATUS = 0;
                                record.DEDUCTIONPART1 = 2;
                                record.DEDUCTIONPART2 = 3;
                                record.TOTALEXADDTAX = 0;
                                record.EXACCOUNTED = 0;
                                record.FROMBANK = 0;
                                record.BNTRANSREF = 0;
                                record.AFFECTCOLLATRL = 0;
                                record.GRPFIRMTRANS = 0;

                                // AFFECTRISK is 0 only when a risk row exists and its RISKTYPES1
                                // is 1. A missing risk row or any other type gives 1. A value of 0
                                // is what later triggers the risk update.
                                if (riskInfo != null)
                                    if (riskInfo.RISKTYPES1 == 1)
                                        record.AFFECTRISK = (short?)0;
                                    else
                                        record.AFFECTRISK = (short?)1;
                                else
                                    record.AFFECTRISK = (short?)1;

                                record.CONTROLINFO = 0;
                                record.POSTRANSFERINFO = 0;
                                record.TAXFREECHX = 0;
                                record.PASSPORTNO = "";
                                record.CREDITCARDNO = "";
                                record.INEFFECTIVECOST = 0;
                                record.REFLECTED = 0;
                                record.REFLACCFICHEREF = 0;
                                record.CANCELLEDREFLACC = 0;
                                record.CREDITCARDNUM = "";
                                record.APPROVE = 0;
                                record.CANTCREDEDUCT = 0;
                                record.ENTRUST = 0;
                                record.DOCDATE = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).DATE_;
                                // E-invoice handling applies only when the firm accepts e-invoices
                                // and the order carries an ACCEPTEINV value. Otherwise the invoice
                                // is marked as not an e-invoice, with PROFILEID 0.
                                if (logoFirmaBilgileri.ACCEPTEINV == 1 && Fatura.ORDER_FICHE.ACCEPTEINV != null)
                                {
                                    // Order ACCEPTEINV 1 gives an e-invoice. Any other value gives
                                    // an e-archive document when the firm uses e-archive, and a
                                    // plain invoice otherwise.
                                    if (Fatura.ORDER_FICHE.ACCEPTEINV == 1)
                                        record.EINVOICE = (short)EInvoiceEArchive.EInvoice;
                                    else if (logoFirmaBilgileri.USEEARCHIVE == 1)
                                        record.EINVOICE = (short)EInvoice_EArchiveEnum.EArchiveDocument;
                                    else
                                        record.EINVOICE = (short)EInvoiceEArchive.NonEInvoice;

                                    record.PROFILEID = Fatura.ORDER_FICHE.PROFILEID == null ? 0 : Fatura.ORDER_FICHE.PROFILEID;
                                }
                                else
                                {
                                    record.EINVOICE = (short)EInvoiceEArchive.NonEInvoice;
                                    record.PROFILEID = 0;
                                }

                                // The order's GUID is kept unless it is null or empty, in which
                                // case a fresh one is generated.
                                record.GUID = (((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GUID ?? "") == "" ? Guid.NewGuid().ToString() : ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).GUID;
                                record.ESTATUS = RECSTATUS;
                                record.EDESCRIPTION = "";
                                record.EDURATION = 0;
                                record.EDURATIONTYPE = 0;
                                record.DEVIR = 0;
                                record.DISTADJPRICEUFRS = 0;
                                record.COSFCREFUFRS = 0;
                                record.GLOBALID = "";
                                record.TOTALSERVICES = 0;
                                record.FROMLEASING = 0;
                                record.CANCELEXP = "";
                                record.UNDOEXP = "";
                                record.VATEXCEPTREASON = "";
                                record.CAMPAIGNCODE = "";
                                record.CANCELDESPSINV = 0;
                                record.FROMEXCHDIFF = 0;
                                record.EXIMVAT = 0;
                                record.SERIALCODE = "";
                                record.APPCLDEDUCTLIM = 0;
                                record.EINVOICETYP = 0;
                                record.VATEXCEPTCODE = "";
                                record.OFFERREF = 0;
                                record.ATAXEXCEPTREASON = "";
                                record.ATAXEXCEPTCODE = "";
                                record.FROMSTAFFOTHEREX = 0;
                                record.NOCALCULATE = 0;
                                record.INSTEADOFDESP = Fatura.ORDER_FICHE.INSTEADOFDESP;
                                record.OKCFICHE = 0;
                                record.FRGTYPDESC = "";
                                record.MARKREF = 0;
                                record.DELIVERCODE = "";
                                record.PROJECTREF = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).PROJECTREF ?? 0;

                                // The payment entry later receives this as its second date: the
                                // order's POFFERBEGDT, or the current time when that is null.
                                var fatugiris = ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).POFFERBEGDT ?? DateTime.Now;

                                // The header must be saved before anything else is written. Every
                                // step after this reads record.LOGICALREF and passes it as the
                                // invoice reference to the stock slip, the ledger entry, the
                                // payment entry and each line.
                                new BLL_INVOICE().Add(record);

                                // Placeholder slip with LOGICALREF 0. When no stock slip is
                                // created, lines are written with slip reference 0, and the slip
                                // REPORTRATE mirrors the invoice's.
                                var newStfis = new LG_001_01_STFICHE()
                                {
                                    LOGICALREF = 0,
                                    REPORTRATE = record.REPORTRATE,
                                };

                                // The order's bag-account JSON is parsed into a dynamic object for
                                // the stock slip call. A null string is parsed as an empty object
                                // "{}".
                                dynamic torbaCari = JsonConvert.DeserializeObject<dynamic>(Fatura.ORDER_FICHE.TORBA_CARI_JSON ?? "{}");

                                // A stock slip is created only when at least one detail line has a
                                // positive STOCKREF. Lines with negative or zero STOCKREF alone do
                                // not produce one.
                                if (Fatura.ORDER_DETAILS.Where(a => a.STOCKREF > 0).ToList().Count > 0)
                                {
                                    short? accepteinv = null;
                                    // The order's e-waybill flag is handed on only when the system
                                    // setting E_IRSALIYE_TURU is 1. Otherwise the slip receives
                                    // null.
                                    if (sistemAyarlari.E_IRSALIYE_TURU == 1)
                                    {
                                        accepteinv = Fatura.ORDER_FICHE.ACCEPTEINV;
                                    }

                                    // The slip gets the order's waybill number, or an empty
                                    // string, plus the invoice number, group code and invoice
                                    // reference. The returned slip replaces the placeholder, so
                                    // lines below point at its LOGICALREF.
                                    newStfis = new BLL_STFICHE().StokFisiEkle(Fatura, Fatura.ORDER_FICHE.FICHENO_IRS ?? "", record.FICHENO, GRPCODE, SOURCEINDEX, record.LOGICALREF,
                                    1, 1, TRCODE, (short)record.SOURCEINDEX, 0, 2, 2, 3, (short)record.AFFECTRISK, 1, Fatura.ORDER_FICHE.EINVOICETYP, Fatura.ORDER_FICHE.PROFILEID, Fatura.ORDER_FICHE.SENDMOD,
                                    Fatura.ORDER_FICHE.INSTEADOFDESP, accepteinv: accepteinv, torbaCari: torbaCari);
                                }

                                // Ledger and payment entries, and the risk update, are posted only
                                // for invoices with a positive CLIENTREF.
                                if ((record.CLIENTREF ?? 0) > 0)
                                {
                                    var ekBilgi = new SatirEkBilgi();
                                    // Currency details for the ledger entry: the rate defaults to
                                    // 1 and the currency code to 0 when the invoice has none.
                                    ekBilgi.CURR_RATE = record.TRRATE ?? 1;
                                    ekBilgi.CURRENCY = record.TRCURR ?? 0;

                                    // Posts the customer ledger movement for the invoice NETTOTAL.
                                    // It uses the ESTATUS and FROMUDFFICHE picked from the order
                                    // TRCODE, GENEXP4 (or empty) as text, and the order date as
                                    // document date.
                                    new BLL_CLFLINE().CariHareketEkle((double)record.NETTOTAL, (int)record.CLIENTREF, ESTATUS, record.LOGICALREF, record.FICHENO, record.GENEXP4 ?? "", (short)DBCommons.TransactionSourceType.SALES_INVOICE, "",
                                        0, 0, FROMUDFFICHE, 0, SalesManRef: Fatura.ORDER_FICHE.SALESMANREF ?? 0, docDate: TarihIslemleri.TarihGetir(((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).DATE_, true), ekBilgi: ekBilgi, trNet: ((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).TRNET ?? 0, affectRisk: record.AFFECTRISK,
                                        authorizeUser: record.CAPIBLOCK_CREATEDBY ?? 1);

                                    // Posts the payment entry for the same NETTOTAL and invoice
                                    // reference. The rate falls back to 1, and the
                                    // POFFERBEGDT-based date is passed as the second date.
                                    new BLL_PAYTRANS().OdemeHareketEkle((int)record.CLIENTREF, (short)DBCommons.TransactionSourceType.SALES_INVOICE, TRCODE, (double)record.NETTOTAL, record.LOGICALREF, 0, 0, 0, "", FROMUDFFICHE,
                                        record.TRRATE == null ? 1 : (double)record.TRRATE, 1, TarihIslemleri.TarihGetir(((LG_001_01_ORFICHE)Fatura.ORDER_FICHE).DATE_, true), fatugiris, record.TRCURR);

                                    if (record.AFFECTRISK == 0)
                                    {
                                        // The risk direction is 1 when SENDMOD stayed at 4 and 0
                                        // when an order code switched it to 1. Order codes 1, 2
                                        // and 3 therefore give 0, while 6, 7 and all others give
                                        // 1.
                                        short riskYonu = (short)(SENDMOD == 4 ? 1 : 0);
                                        new BLL_CLRNUMS().riskBilgileriGuncelle(riskInfo, (double)record.NETTOTAL, riskYonu, 1, 2);
                                    }
                                }

                                // State carried across the detail lines of one invoice. Index is
                                // the running line number. isSiparis turns true once the global
                                // discount line has been written. parentLnRef, once set by a
                                // free-goods line, keeps its value for every later line.
                                short Index = 0;
                                bool isSiparis = false, discRecordCreate = false;

                                double SiparisindirimTutar = 0;

                                int parentLnRef = 0;

                                foreach (LS_SiparisDetay Fisim in Fatura.ORDER_DETAILS)
                                {
                                    // The first line flagged GLOBTRANS 1 triggers the global
                                    // discount line; after isSiparis is set, no later line can
                                    // trigger it.
                                    discRecordCreate = !isSiparis && Fisim.GLOBTRANS == 1;
                                    // Each detail line takes the invoice's salesman before it is
                                    // written.
                                    Fisim.SALESMANREF = record.SALESMANREF;

                                    Index++;

                                    short LINETYPE = 0;
                                    // Counts the lines with LINETYPE 0. For every line with SITEID
                                    // 0, this count plus one is added to Index. With three such
                                    // lines, the first line moves Index from 0 to 1 and then to 5.
                                    int amount = Fatura.ORDER_DETAILS.Count(x => x.LINETYPE == 0);
                                    short SENDMOD2 = SENDMOD;
                                    // Lines point at the stock slip created above, or at 0 when
                                    // none was created.
                                    int LLOGICALREF = newStfis.LOGICALREF;

                                    // A negative STOCKREF marks a LINETYPE 4 line. Its sign is
                                    // flipped, so -57 becomes 57, and it is written with SENDMOD 0
                                    // and no stock slip reference.
                                    if (Fisim.STOCKREF < 0)
                                    {
                                        LINETYPE = 4;
                                        Fisim.STOCKREF = Fisim.STOCKREF * -1;
                                        SENDMOD2 = 0;
                                        LLOGICALREF = 0;
                                    }

                                    if (Fisim.SITEID == 0) Index += (short)(amount + 1);

                                    // A SITEID 1 line with a 100 percent first discount becomes a
                                    // free-goods line (LINETYPE 1). It takes its parent reference
                                    // from the detail and its line number from the parent stock
                                    // line's STFICHELNNO plus one.
                                    if (Fisim.SITEID == 1)
                                    {
                                        if (Fisim.DISCOUNT1 == 100)
                                        {
                                            LINETYPE = 1;
                                            parentLnRef = Fisim.PARENTLNREF ?? 0;

                                            int? parentLineSira = GetParentLineRef(newStfis.LOGICALREF, (int)Fisim.PARENTLNREF).STFICHELNNO + 1;
                                            Index = (short?)parentLineSira ?? Index;
                                        }
                                    }

                                    // A LINETYPE above 3 set on the detail itself overrides every
                                    // type chosen above.
                                    if (Fisim.LINETYPE != null && Fisim.LINETYPE > 3) LINETYPE = (short)Fisim.LINETYPE;
                                    if (discRecordCreate)
                                    {
                                        // The global discount percent is the plain sum of the six
                                        // discount fields. For 5, 3, 0, 2, 0 and 0 it is 10.
                                        // DISCOUNT4 to DISCOUNT6 are added without a null
                                        // fallback.
                                        SiparisindirimTutar = ((Fisim.DISCOUNT1 ?? 0) + (Fisim.DISCOUNT2 ?? 0) + (Fisim.DISCOUNT3 ?? 0) + Fisim.DISCOUNT4 + Fisim.DISCOUNT5 + Fisim.DISCOUNT6);
                                    }
                                    // Once the global discount line exists, every later line is
                                    // written with all six discounts cleared. As a result, no
                                    // per-line discount rows are produced for those lines either.
                                    if (isSiparis)
                                    {
                                        Fisim.DISCOUNT1 = 0;
                                        Fisim.DISCOUNT2 = 0;
                                        Fisim.DISCOUNT3 = 0;
                                        Fisim.DISCOUNT4 = 0;
                                        Fisim.DISCOUNT5 = 0;
                                        Fisim.DISCOUNT6 = 0;
                                    }
                                    // GLOBTRANS is cleared before the product line is written; the
                                    // global discount line below sets it back to 1 on its own copy
                                    // of the fields.
                                    Fisim.GLOBTRANS = 0;

                                    // Writes the product line itself, passing the full detail list
                                    // and the order header along. A returned LOGICALREF of -1
                                    // means the line was not written, and then no discount rows
                                    // follow.
                                    var figlgid = StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, Index, LLOGICALREF, record.LOGICALREF,
                          parentLnRef, (int)record.CLIENTREF, LINETYPE, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2, Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);

                                    if (figlgid.LOGICALREF != -1)
                                    {
                                        // The global discount line is written once, right after
                                        // the first line flagged GLOBTRANS 1 succeeds. Setting
                                        // isSiparis here is what stops it from being written
                                        // again.
                                        if (discRecordCreate && !isSiparis)
                                        {
                                            discRecordCreate = false;
                                            isSiparis = true;

                                            // The line number of the global discount line is Index
                                            // squared: with Index 5 it is 25.
                                            short ParentRef = (short)(Index * Index);

                                            #region
                                            // The same detail object is reused as the discount
                                            // line. Stock, VAT, units and currencies are cleared,
                                            // and DISCPER carries the summed percent. This changes
                                            // the caller's detail object permanently.
                                            Fisim.STOCKREF = 0;
                                            Fisim.LINETYPE = 2;
                                            Fisim.GLOBTRANS = 1;
                                            Fisim.DISCPER = (double)SiparisindirimTutar;
                                            Fisim.STOCKREF = 0;
                                            Fisim.VAT = 0;
                                            Fisim.UOMREF = 0;
                                            Fisim.USREF = 0;
                                            Fisim.UINFO1 = 0;
                                            Fisim.UINFO2 = 0;
                                            Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                            Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                            Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                            Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                            Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                            Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                            Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                            Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                            Fisim.PRCURR = 0;
                                            Fisim.TRCURR = 0;
                                            Fisim.GUID = System.Guid.NewGuid().ToString();

                                            StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, ParentRef, LLOGICALREF, record.LOGICALREF, 0, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0,
                                                 SENDMOD2, Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                            #endregion
                                        }
                                        else
                                        {
                                            // Per-line discount rows go under the product line
                                            // just written, with its LOGICALREF as parent. Each
                                            // row takes the next line number. The first discount
                                            // gets no row on free-goods lines (LINETYPE 1).
                                            if (Fisim.DISCOUNT1 > 0 && LINETYPE != 1)
                                            {
                                                #region
                                                Index += 1;

                                                // The detail object is turned into a LINETYPE 2
                                                // discount row. Stock, VAT, units and currencies are
                                                // zeroed, missing unit info fields become 0, and
                                                // each row gets a new GUID.
                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                Fisim.LINEEXP = "Isk.1";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0,
                                                     SENDMOD2, Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }
                                            if (Fisim.DISCOUNT2 > 0)
                                            {
                                                #region
                                                Index += 1;

                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                // Discounts cascade. Before each further row, PRICE
                                                // is reduced by the percent held in DISCOUNT1, and
                                                // DISCOUNT1 then takes the next percent. With price
                                                // 100, first 10 and second 5, the second row is
                                                // written at price 90 with 5 percent.
                                                Fisim.PRICE = Fisim.PRICE - ((Fisim.PRICE * Fisim.DISCOUNT1) / 100);
                                                Fisim.DISCOUNT1 = Fisim.DISCOUNT2;
                                                Fisim.LINEEXP = "Isk.2";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2,
                                                    Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }
                                            if (Fisim.DISCOUNT3 > 0)
                                            {
                                                #region
                                                Index += 1;

                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                // Same cascade for the third discount. Continuing
                                                // the example with a third discount of 20, the price
                                                // drops from 90 to 85.5 and the row carries 20
                                                // percent.
                                                Fisim.PRICE = Fisim.PRICE - ((Fisim.PRICE * Fisim.DISCOUNT1) / 100);
                                                Fisim.DISCOUNT1 = Fisim.DISCOUNT3;
                                                Fisim.LINEEXP = "Isk.3";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2,
                                                    Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }

                                            if (Fisim.DISCOUNT4 > 0)
                                            {
                                                #region
                                                Index += 1;

                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                // Fourth discount row. The price is first reduced by
                                                // whichever percent DISCOUNT1 holds at this point,
                                                // so skipped levels leave the price unchanged.
                                                Fisim.PRICE = Fisim.PRICE - ((Fisim.PRICE * Fisim.DISCOUNT1) / 100);
                                                Fisim.DISCOUNT1 = Fisim.DISCOUNT4;
                                                Fisim.LINEEXP = "Isk.4";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2,
                                                    Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }
                                            if (Fisim.DISCOUNT5 > 0)
                                            {
                                                #region
                                                Index += 1;

                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                // Fifth discount row, following the same cascade and
                                                // numbering as the rows above.
                                                Fisim.PRICE = Fisim.PRICE - ((Fisim.PRICE * Fisim.DISCOUNT1) / 100);
                                                Fisim.DISCOUNT1 = Fisim.DISCOUNT5;
                                                Fisim.LINEEXP = "Isk.5";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2,
                                                    Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }

                                            if (Fisim.DISCOUNT6 > 0)
                                            {
                                                #region
                                                Index += 1;

                                                Fisim.STOCKREF = 0;
                                                Fisim.VAT = 0;
                                                Fisim.UOMREF = 0;
                                                Fisim.USREF = 0;
                                                Fisim.UINFO1 = 0;
                                                Fisim.UINFO2 = 0;
                                                Fisim.UINFO3 = Fisim.UINFO3 ?? 0;
                                                Fisim.UINFO4 = Fisim.UINFO4 ?? 0;
                                                Fisim.UINFO5 = Fisim.UINFO5 ?? 0;
                                                Fisim.UINFO6 = Fisim.UINFO6 ?? 0;
                                                Fisim.UINFO7 = Fisim.UINFO7 ?? 0;
                                                Fisim.UINFO8 = Fisim.UINFO8 ?? 0;
                                                Fisim.GROSSUINFO1 = Fisim.GROSSUINFO1 ?? 0;
                                                Fisim.GROSSUINFO2 = Fisim.GROSSUINFO2 ?? 0;
                                                Fisim.PRCURR = 0;
                                                Fisim.TRCURR = 0;
                                                // Sixth and last discount row. After it the detail
                                                // object holds the fully reduced price and the last
                                                // percent.
                                                Fisim.PRICE = Fisim.PRICE - ((Fisim.PRICE * Fisim.DISCOUNT1) / 100);
                                                Fisim.DISCOUNT1 = Fisim.DISCOUNT6;
                                                Fisim.LINEEXP = "Isk.6";
                                                Fisim.GUID = System.Guid.NewGuid().ToString();

                                                StfiService.StokHareketEkle(Fisim, newStfis.REPORTRATE ?? 0, (short)Index, LLOGICALREF, record.LOGICALREF, figlgid.LOGICALREF, (int)record.CLIENTREF, 2, 1, (short)record.TRCODE, (short)record.SOURCEINDEX, 0, SENDMOD2,
                                                    Fatura.ORDER_DETAILS, orderFiche, 0, 0, 0, true);
                                                #endregion
                                            }
                                        }
                                    }
                                }

                                // Only reached when every write for this order returned without
                                // throwing; the order counts as added.
                                sonuc.EklenenKayitlar.Add(Fatura.ORDER_FICHE.PK_ID);
                            }
                            else
                            {
                                sonuc.VarOlanKayıtlar.Add(Fatura.ORDER_FICHE.PK_ID);
                            }

                            // Commits both outcomes, so an order found to exist already also ends
                            // its transaction with a commit that writes nothing.
                            transaction.Commit();
                        }
                        catch (Exception)
                        {
                            // Any exception, including the invalid casts and null conversions
                            // described above, marks the order as failed and undoes its
                            // transaction.
                            sonuc.EklenemeyenKayitlar.Add(Fatura.ORDER_FICHE.PK_ID);
                            transaction.Rollback();
                            transaction.Dispose();
                        }
                    }
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Returns the newest stock line, highest LOGICALREF, on the given stock slip whose
        /// STOCKREF equals the second argument. When no line matches, it returns a new, empty line
        /// object, so the caller never gets null.
        /// </summary>
        private LG_001_01_STLINE GetParentLineRef(int stficheref, int stockref)
        {
            var newStLine = new BLL_STLINE();
            var line = newStLine.GetAll(where: a => a.STFICHEREF == stficheref && a.STOCKREF == stockref).OrderBy(a => a.LOGICALREF).LastOrDefault();
            return line == null ? new LG_001_01_STLINE() : line;
        }

        /// <summary>
        /// Creates an invoice from an existing stock slip. It copies most header fields, overrides
        /// descriptions 4 to 6 when given, and links the slip and all its lines to the new invoice.
        /// Ledger and payment entries are posted when the slip has a customer. A slip that is
        /// missing or already invoiced (INVOICEREF above 0) is left alone without error.
        /// </summary>
        public void IrsaliyedenDonustur(int StfisID, string aciklama4, string aciklama5, string aciklama6)
        {
            try
            {

                // The slip is looked up by LOGICALREF; a missing slip means nothing happens.
                var stok_fisi = new BLL_STFICHE().GetAll(a => a.LOGICALREF == StfisID).ToList().FirstOrDefault();

                if (stok_fisi != null)
                {
                    if (stok_fisi.INVOICEREF <= 0)
                    {
                        // ENTEGSET here is only a code for the payment entry. It follows the slip
                        // TRCODE for 1, 2, 3, 6 and 7 and is 8 otherwise, while the invoice record
                        // itself always stores 247. ESTATUS and FROMUDFFICHE are picked the same
                        // way as in FaturaKaydet.
                        short ENTEGSET = 8;
                        short ESTATUS = 38;
                        short FROMUDFFICHE = 0;

                        if (stok_fisi.TRCODE == 1)
                        {
                            ENTEGSET = 1;
                            ESTATUS = 31;
                            FROMUDFFICHE = 1;
                        }
                        else if (stok_fisi.TRCODE == 2)
                        {
                            ENTEGSET = 2;
                            ESTATUS = 32;
                            FROMUDFFICHE = 1;
                        }
                        else if (stok_fisi.TRCODE == 3)
                        {
                            ENTEGSET = 3;
                            ESTATUS = 33;
                            FROMUDFFICHE = 1;
                        }
                        else if (stok_fisi.TRCODE == 6)
                        {
                            ENTEGSET = 6;
                            ESTATUS = 36;
                        }
                        else if (stok_fisi.TRCODE == 7)
                        {
                            ENTEGSET = 7;
                            ESTATUS = 37;
                        }

                        // The invoice is dated at the moment of conversion, not with the slip's
                        // own date.
                        var siparisTarih = DateTime.Now;

                        LG_001_01_INVOICE record = new LG_001_01_INVOICE();
                        record.ACCFICHEREF = stok_fisi.ACCFICHEREF;
                        record.ACCOUNTED = stok_fisi.ACCOUNTED;
                        record.ACCOUNTEDCNT = 0;
                        record.ACCOUNTREF = stok_fisi.ACCOUNTREF;
                        record.ADDDISCOUNTS = stok_fisi.ADDDISCOUNTS;
                        record.ADDEXPACCREF = 0;
                        record.ADDEXPCENTREF = 0;
                        record.ADDEXPENSES = stok_fisi.ADDEXPENSES;
                        record.AFFECTCOLLATRL = stok_fisi.AFFECTCOLLATRL;
                        record.AFFECTRISK = stok_fisi.AFFECTRISK;
                        record.APPCLDEDUCTLIM = 0;
                        record.APPROVE = stok_fisi.APPROVE;
                        record.APPROVEDATE = stok_fisi.APPROVEDATE;
                        record.ATAXEXCEPTCODE = "";
                        record.ATAXEXCEPTREASON = "";
                        record.BNTRANSREF = 0;
                        record.BRANCH = stok_fisi.BRANCH;
                        record.CAMPAIGNCODE = stok_fisi.CAMPAIGNCODE;
                        record.CANCELDESPSINV = 0;
                        record.CANCELEXP = "";
                        record.CANCELLED = 0;
                        record.CANCELLEDACC = stok_fisi.CANCELLEDACC;
                        record.CANCELLEDREFLACC = 0;
                        record.CANTCREDEDUCT = stok_fisi.CANTCREDEDUCT;
                        record.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                        record.CENTERREF = stok_fisi.CENTERREF;
                        record.CLIENTREF = stok_fisi.CLIENTREF;
                        record.CONTROLINFO = 0;
                        record.COSFCREFUFRS = 0;
                        record.COSTOFSALEFCREF = 0;
                        record.CREDITCARDNO = "";
                        record.CREDITCARDNUM = "";
                        record.CYPHCODE = stok_fisi.CYPHCODE;
                        // DATE_ keeps only the date part. The round trip through ToShortDateString
                        // and DateTime.Parse uses the current culture on both sides.
                        record.DATE_ = DateTime.Parse(siparisTarih.ToShortDateString());
                        record.DECPRDIFF = 0;
                        record.DEDUCTIONPART1 = stok_fisi.DEDUCTIONPART1;
                        record.DEDUCTIONPART2 = stok_fisi.DEDUCTIONPART2;
                        record.DELIVERCODE = "";
                        record.DEPARTMENT = stok_fisi.DEPARTMENT;
                        record.DEVIR = stok_fisi.DEVIR;
                        record.DISTADJPRICEUFRS = 0;
                        record.DISTEXPENSE = 0;
                        record.DISTORDERREF = stok_fisi.DISTORDERREF;
                        record.DLVCLIENT = stok_fisi.DLVCLIENT;
                        record.DOCDATE = DateTime.Now;
                        record.DOCODE = stok_fisi.DOCODE;
                        record.DOCTRACKINGNR = stok_fisi.DOCTRACKINGNR;
                        record.EDESCRIPTION = "";
                        record.EDURATION = 0;
                        record.EDURATIONTYPE = 0;
                        record.EINVOICE = stok_fisi.EINVOICE;
                        record.EINVOICETYP = stok_fisi.EINVOICETYP;
                        record.ENTEGSET = 247;
                        record.ENTRUST = 0;
                        record.EXIMFCTYPE = stok_fisi.EXIMFCTYPE;
                        record.EXIMVAT = 0;
                        record.FACTORYNR = stok_fisi.FACTORYNR;
                        // A new 15-character invoice number is taken from a fresh GUID in "N"
                        // format, which is 32 hex digits, so the number is unrelated to the slip
                        // number.
                        record.FICHENO = Guid.NewGuid().ToString("N").Substring(0, 15);
                        record.FRGTYPCOD = stok_fisi.FRGTYPCOD;
                        record.FRGTYPDESC = "";
                        record.FROMBANK = 0;
                        record.FROMEXCHDIFF = 0;
                        record.FROMEXIM = 0;
                        record.FROMKASA = 0;
                        record.FROMLEASING = 0;
                        record.FROMORDWITHPAY = 0;
                        record.FROMSTAFFOTHEREX = 0;
                        record.GENEXCTYP = stok_fisi.GENEXCTYP;
                        record.GENEXP1 = stok_fisi.GENEXP1;
                        record.GENEXP2 = stok_fisi.GENEXP2;
                        record.GENEXP3 = stok_fisi.GENEXP3;
                        // A passed description replaces the slip's one whenever it is not null. An
                        // empty string therefore also replaces it.
                        record.GENEXP4 = aciklama4 ?? stok_fisi.GENEXP4;
                        record.GENEXP5 = aciklama5 ?? stok_fisi.GENEXP5;
                        record.GENEXP6 = aciklama6 ?? stok_fisi.GENEXP6;
                        record.GLOBALID = stok_fisi.GLOBALID;
                        record.GROSSTOTAL = stok_fisi.GROSSTOTAL;
                        record.GRPCODE = stok_fisi.GRPCODE;
                        record.GRPFIRMTRANS = stok_fisi.GRPFIRMTRANS;
                        record.GUID = Guid.NewGuid().ToString();
                        // A null TOTALADDTAX becomes 0; the other totals are copied as they stand.
                        record.TOTALADDTAX = stok_fisi.TOTALADDTAX == null ? 0 : stok_fisi.TOTALADDTAX;
                        record.TOTALEXADDTAX = 0;
                        record.TOTALDEPOZITO = stok_fisi.TOTALDEPOZITO;
                        record.TOTALDISCOUNTED = stok_fisi.TOTALDISCOUNTED;
                        record.TOTALDISCOUNTS = stok_fisi.TOTALDISCOUNTS;
                        record.TOTALEXADDTAX = stok_fisi.TOTALEXADDTAX;
                        record.TOTALEXPENSES = stok_fisi.TOTALEXPENSES;
                        record.TOTALPROMOTIONS = stok_fisi.TOTALPROMOTIONS;
                        record.TOTALSERVICES = stok_fisi.TOTALSERVICES;
                        record.TOTALVAT = stok_fisi.TOTALVAT;
                        record.TRACKNR = stok_fisi.TRACKNR;
                        record.TRADINGGRP = stok_fisi.TRADINGGRP;
                        record.TRCODE = stok_fisi.TRCODE;
                        record.TRCURR = stok_fisi.TRCURR;
                        record.TRNET = stok_fisi.TRNET;
                        record.TRRATE = stok_fisi.TRRATE;
                        record.UNDOEXP = "";
                        record.VAT = 0;
                        record.VATEXCEPTCODE = "";
                        record.VATEXCEPTREASON = "";
                        record.VATINCGROSS = 0;
                        record.WFLOWCRDREF = stok_fisi.WFLOWCRDREF;
                        record.WFSTATUS = stok_fisi.WFSTATUS;
                        record.NETTOTAL = stok_fisi.NETTOTAL;

                        // The slip and its lines are updated only when Add reports success. After
                        // it, record.LOGICALREF holds the reference used for the links and
                        // postings.
                        if (new BLL_INVOICE().Add(record))
                        {
                            // Linking the slip to the invoice also makes the INVOICEREF check
                            // above skip it on any later call.
                            stok_fisi.INVOICEREF = record.LOGICALREF;
                            stok_fisi.INVNO = record.FICHENO;
                            stok_fisi.BILLED = 1;

                            new BLL_STFICHE().Update(stok_fisi);

                            // Customer postings happen only for a positive CLIENTREF. The salesman
                            // defaults to 0, and the currency details default to rate 1 and
                            // currency 0.
                            if ((record.CLIENTREF ?? 0) > 0)
                            {
                                int salesManRef = 0;
                                if (stok_fisi.SALESMANREF != null) salesManRef = (int)stok_fisi.SALESMANREF;

                                SatirEkBilgi _ekBilgi = new SatirEkBilgi();
                                _ekBilgi.CURR_RATE = record.TRRATE ?? 1;
                                _ekBilgi.CURRENCY = record.TRCURR ?? 0;

                                // Ledger movement for the invoice NETTOTAL, dated now, with the
                                // invoice's own TRNET, risk flag and creating user (or 1).
                                new BLL_CLFLINE().CariHareketEkle((double)record.NETTOTAL, (int)record.CLIENTREF, ESTATUS, record.LOGICALREF, record.FICHENO, record.GENEXP4, (short)DBCommons.TransactionSourceType.SALES_INVOICE, "", 0, 0, FROMUDFFICHE, 0, salesManRef, docDate: DateTime.Now, ekBilgi: _ekBilgi, trNet: record.TRNET, affectRisk: record.AFFECTRISK, authorizeUser: record.CAPIBLOCK_CREATEDBY ?? 1);

                                // Payment entry for the same amount, with ENTEGSET in the code
                                // position and the current time for both dates.
                                new BLL_PAYTRANS().OdemeHareketEkle((int)record.CLIENTREF, (short)DBCommons.TransactionSourceType.SALES_INVOICE, ENTEGSET, (double)record.NETTOTAL, record.LOGICALREF, 0, 0, 0, "", FROMUDFFICHE, record.TRRATE == null ? 1 : (double)record.TRRATE, 1, DateTime.Now, DateTime.Now, record.TRCURR);
                            }

                            // Each stock line of the slip is pointed at the new invoice and marked
                            // billed, one update per line.
                            foreach (var detay in new BLL_STLINE().GetAll(where: a => a.STFICHEREF == StfisID).ToList())
                            {
                                detay.INVOICEREF = record.LOGICALREF;
                                detay.BILLED = 1;

                                new BLL_STLINE().Update(detay);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions leave the method unchanged, with their original stack trace, to the
                // caller.
                throw;
            }
        }
    }
}
