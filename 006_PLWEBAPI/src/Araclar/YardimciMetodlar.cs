/*
 * Saves incoming web orders into the ERP order tables and offers helper services around that.
 * LG_SiparisKaydet handles each order inside its own database transaction. It skips orders outside
 * the current firm period and reports orders whose fiche number and type already exist. Otherwise
 * it writes the header, optionally an e-archive or e-invoice detail row, and then each line
 * through SiparisDetayEkle, which also writes discount lines built from the same detail object.
 * The eklenenGuidler list is shared by every SiparisDetayEkle call on one instance and stops a
 * GUID from being written twice. The remaining members wrap stored-procedure list calls,
 * batch-maintain MMX_CLIENT_SYNC rows, and provide AES-CBC helpers plus a time-stamp token that
 * createTs builds and ZamanDamgasiKontrol reads back.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.DorsaRel;
using static OBREVIK.SP.Parametre.CHARASSGN;
using static OBREVIK.SP.Parametre.CHARCODE;
using static OBREVIK.SP.Parametre.CHARVAL;
using static OBREVIK.SP.Parametre.CLCARD;
using static OBREVIK.SP.Parametre.ITEMS;
using static OBREVIK.SP.Parametre.ITMUNITA;
using static OBREVIK.SP.Parametre.PRCLIST;
using static OBREVIK.SP.Parametre.SERILOT;
using static OBREVIK.SP.Parametre.VARIANT;
using static OBREVIK.SP.Parametre.VARIANT_CHARASSGN;
using static MELVEREX.BaseRepository;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using Newtonsoft.Json;
using MELVEREX.Model;
using PL_WEB_API.Enums;
using OBREVIK.SP;
using EntityFramework.Utilities;

namespace PL_WEB_API.Araclar
{
    /// <summary>
    /// Holds per-instance state in the written-GUID list, so an instance reused for several orders
    /// or calls keeps rejecting lines whose GUID it has already written.
    /// </summary>
    public class YardimciMetodlar
    {
        /// <summary>
        /// GUIDs of every order line written through SiparisDetayEkle on this instance; it is only
        /// appended to, never cleared. Lookups compare with ==, so once the first line with a null
        /// GUID is stored, every later null-GUID line also counts as already written and is
        /// skipped.
        /// </summary>
        private List<string> eklenenGuidler = new List<string>();
        /// <summary>
        /// Returns a BelgeKayitSonuc with PK_IDs added, PK_IDs already present, PK_IDs that failed,
        /// and TumKayitlar pairing each added or existing PK_ID with its header LOGICALREF. An
        /// order lands in none of these lists, without any exception, in three cases: its date is
        /// outside the period, it has no detail lines, or the header Add returns false.
        /// </summary>
        public BelgeKayitSonuc LG_SiparisKaydet(List<_ORDERFICHE_WITH_DETAILS> siparisVeDetaylari)
        {
            var KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
            BelgeKayitSonuc result = new BelgeKayitSonuc();
            // All four lists are created before the loop, so the caller always receives non-null
            // lists, even for an empty input.
            result.EklenemeyenKayitlar = new List<int>();
            result.EklenenKayitlar = new List<int>();
            result.VarOlanKayıtlar = new List<int>();
            result.TumKayitlar = new List<ResultObject>();
            // Every existing header with any incoming fiche number is read in one query before the
            // loop. The snapshot is not refreshed, so headers inserted earlier in this same call
            // are not in it.
            var eklenecekSiparisFisNumaralari = siparisVeDetaylari.Select(a => a.ORDER_FICHE.FICHENO).ToList();
            var varOlanSiparisler = new BLL_ORFICHE().GetAll(a => eklenecekSiparisFisNumaralari.Contains(a.FICHENO)).ToList();
            foreach (var siparis in siparisVeDetaylari)
            {
                // The period runs from BEGDATE to one minute before the day after ENDDATE, so an
                // ENDDATE at midnight admits dates through 23:59 of that day. A null DATE_ fails
                // both comparisons and the order is skipped. ENDDATE.Value is read outside the try
                // block, so a null ENDDATE throws out of the whole method.
                if (siparis.ORDER_FICHE.DATE_ >= logoFirmaDonemBilgileri.BEGDATE && siparis.ORDER_FICHE.DATE_ <= logoFirmaDonemBilgileri.ENDDATE.Value.AddDays(1).AddMinutes(-1))
                {
                    // Each order gets its own transaction, committed after its header and lines
                    // are written and rolled back by the catch below, so one failing order does
                    // not stop the rest of the batch.
                    using (var transaction = new A_MODEL(conStr).Database.BeginTransaction())
                    {
                        try
                        {
                            // An order with an empty ORDER_DETAILS list writes nothing, yet its
                            // empty transaction is still committed.
                            if (siparis.ORDER_DETAILS.Count > 0)
                            {
                                var eklenecekSiparis = siparis.ORDER_FICHE;
                                // An existing header counts as the same order only when both
                                // FICHENO and the incoming TRCODE match.
                                var varOlanOrnekSiparis = varOlanSiparisler.Where(a => a.FICHENO == eklenecekSiparis.FICHENO && a.TRCODE == eklenecekSiparis.TRCODE).ToList();
                                if (varOlanOrnekSiparis.Count < 1)
                                {
                                    #region CLRNUMS
                                    // The client's risk row decides AFFECTRISK below and is later
                                    // passed to the risk update. It is null when the client has no
                                    // CLRNUMS row, and then AffectRisk stays 1.
                                    LG_001_01_CLRNUMS CLRNUMS = new BLL_CLRNUMS().GetAll(a => a.CLCARDREF == eklenecekSiparis.CLIENTREF).FirstOrDefault();
                                    #endregion
                                    #region Siparis Ekle
                                    // dt feeds TIME_ and the CAPIBLOCK created fields, and falls
                                    // back to the current time when DATE_ is null.
                                    var dt = eklenecekSiparis.DATE_ != null ? eklenecekSiparis.DATE_ : DateTime.Now;
                                    var SN = dt.Value.Second;
                                    var DK = dt.Value.Minute;
                                    var SA = dt.Value.Hour;
                                    // TIME_ packs the clock into one integer: hour times 2^24,
                                    // minute times 2^16, second times 2^8, with the low byte left
                                    // zero. For 14:30:15 that is 234881024 + 1966080 + 3840 =
                                    // 236850944.
                                    int HourOfEventInSec = SA * 65536 * 256 + DK * 65536 + SN * 256;
                                    LG_001_01_ORFICHE siparisFisi = new LG_001_01_ORFICHE();
                                    // Incoming types 7 and 8 are both written as 8; every other
                                    // type, including null, is written as 1.
                                    siparisFisi.TRCODE = (eklenecekSiparis.TRCODE == 8 || eklenecekSiparis.TRCODE == 7) ? Int16.Parse("8") : Int16.Parse("1");
                                    siparisFisi.FICHENO = eklenecekSiparis.FICHENO;
                                    siparisFisi.DATE_ = TarihIslemleri.TarihGetir(eklenecekSiparis.DATE_, true);
                                    siparisFisi.TIME_ = HourOfEventInSec;
                                    siparisFisi.DOCODE = eklenecekSiparis.DOCODE == null ? "" : eklenecekSiparis.DOCODE;
                                    // A missing or empty special code is replaced by the literal
                                    // WEB.
                                    siparisFisi.SPECODE = eklenecekSiparis.SPECODE == "" || eklenecekSiparis.SPECODE == null ? "WEB" : eklenecekSiparis.SPECODE;
                                    siparisFisi.CYPHCODE = eklenecekSiparis.CYPHCODE;
                                    siparisFisi.PAYDEFREF = eklenecekSiparis.PAYDEFREF == null ? 0 : eklenecekSiparis.PAYDEFREF;
                                    siparisFisi.SHPAGNCOD = eklenecekSiparis.SHPAGNCOD == null ? "" : eklenecekSiparis.SHPAGNCOD;
                                    siparisFisi.SHPTYPCOD = eklenecekSiparis.SHPTYPCOD == null ? "" : eklenecekSiparis.SHPTYPCOD;
                                    siparisFisi.CLIENTREF = eklenecekSiparis.CLIENTREF;
                                    // From here on, each field takes the incoming value when
                                    // present and otherwise 0 or an empty string. Fields the
                                    // incoming order does not carry at all are set to fixed zeros
                                    // or empty strings.
                                    siparisFisi.RECVREF = eklenecekSiparis.RECVREF ?? 0;
                                    siparisFisi.ACCOUNTREF = 0;
                                    siparisFisi.CENTERREF = 0;
                                    siparisFisi.SOURCEINDEX = eklenecekSiparis.SOURCEINDEX == null ? (short)0 : eklenecekSiparis.SOURCEINDEX;
                                    siparisFisi.SOURCECOSTGRP = 0;
                                    siparisFisi.UPDCURR = eklenecekSiparis.UPDCURR ?? 0;
                                    siparisFisi.ADDDISCOUNTS = eklenecekSiparis.ADDDISCOUNTS;
                                    siparisFisi.TOTALDISCOUNTS = eklenecekSiparis.TOTALDISCOUNTS;
                                    siparisFisi.TOTALDISCOUNTED = eklenecekSiparis.TOTALDISCOUNTED;
                                    siparisFisi.ADDEXPENSES = 0;
                                    siparisFisi.TOTALEXPENSES = 0;
                                    siparisFisi.TOTALPROMOTIONS = 0;
                                    siparisFisi.TOTALVAT = eklenecekSiparis.TOTALVAT;
                                    siparisFisi.GROSSTOTAL = eklenecekSiparis.GROSSTOTAL;
                                    siparisFisi.NETTOTAL = eklenecekSiparis.NETTOTAL;
                                    siparisFisi.REPORTRATE = eklenecekSiparis.REPORTRATE;
                                    siparisFisi.REPORTNET = eklenecekSiparis.REPORTNET;
                                    siparisFisi.GENEXP1 = eklenecekSiparis.GENEXP1;
                                    siparisFisi.GENEXP2 = eklenecekSiparis.GENEXP2;
                                    siparisFisi.GENEXP3 = eklenecekSiparis.GENEXP3;
                                    siparisFisi.GENEXP4 = eklenecekSiparis.GENEXP4 != null ? eklenecekSiparis.GENEXP4 : "";
                                    siparisFisi.EXTENREF = 0;
                                    siparisFisi.PRINTCNT = 0;
                                    siparisFisi.BRANCH = 0;
                                    if (eklenecekSiparis.BRANCH != null)
                                    {
                                        siparisFisi.BRANCH = eklenecekSiparis.BRANCH;
                                    }
                                    siparisFisi.DEPARTMENT = 0;
                                    if (eklenecekSiparis.DEPARTMENT != null)
                                    {
                                        siparisFisi.DEPARTMENT = eklenecekSiparis.DEPARTMENT;
                                    }
                                    // A header arriving without STATUS is written as 1. A STATUS
                                    // of 0 is kept for the insert and raised to 1 right after it.
                                    siparisFisi.STATUS = eklenecekSiparis.STATUS != null ? eklenecekSiparis.STATUS : 1;
                                    siparisFisi.CAPIBLOCK_CREADEDDATE = dt;
                                    // The modifying user mirrors the creating user and defaults to
                                    // 1 when the order has none.
                                    siparisFisi.CAPIBLOCK_CREATEDBY = (short?)(eklenecekSiparis.CAPIBLOCK_CREATEDBY != null ? eklenecekSiparis.CAPIBLOCK_CREATEDBY : 1);
                                    siparisFisi.CAPIBLOCK_CREATEDHOUR = short.Parse(dt.Value.Hour.ToString());
                                    siparisFisi.CAPIBLOCK_CREATEDMIN = short.Parse(dt.Value.Minute.ToString());
                                    siparisFisi.CAPIBLOCK_CREATEDSEC = short.Parse(dt.Value.Second.ToString());
                                    siparisFisi.CAPIBLOCK_MODIFIEDBY = (short?)(eklenecekSiparis.CAPIBLOCK_CREATEDBY != null ? eklenecekSiparis.CAPIBLOCK_CREATEDBY : 1);
                                    siparisFisi.CAPIBLOCK_MODIFIEDDATE = DateTime.Now;
                                    // The header object was just constructed, so these
                                    // modified-time fields are still unset here, and the current
                                    // hour, minute and second are what gets stored.
                                    siparisFisi.CAPIBLOCK_MODIFIEDHOUR = (siparisFisi.CAPIBLOCK_MODIFIEDHOUR == null || siparisFisi.CAPIBLOCK_MODIFIEDHOUR == 0 ? (short)DateTime.Now.Hour : (siparisFisi.CAPIBLOCK_MODIFIEDHOUR));
                                    siparisFisi.CAPIBLOCK_MODIFIEDMIN = (siparisFisi.CAPIBLOCK_MODIFIEDMIN == null || siparisFisi.CAPIBLOCK_MODIFIEDMIN == 0 ? (short)DateTime.Now.Minute : (siparisFisi.CAPIBLOCK_MODIFIEDMIN));
                                    siparisFisi.CAPIBLOCK_MODIFIEDSEC = (siparisFisi.CAPIBLOCK_MODIFIEDSEC == null || siparisFisi.CAPIBLOCK_MODIFIEDSEC == 0 ? (short)DateTime.Now.Second : (siparisFisi.CAPIBLOCK_MODIFIEDSEC));
                                    siparisFisi.SALESMANREF = (eklenecekSiparis.SALESMANREF != null ? eklenecekSiparis.SALESMANREF : 0);
                                    siparisFisi.LINEEXCTYP = eklenecekSiparis.LINEEXCTYP == null ? (short)0 : eklenecekSiparis.LINEEXCTYP;
                                    siparisFisi.TRADINGGRP = eklenecekSiparis.TRADINGGRP == null ? "" : eklenecekSiparis.TRADINGGRP;
                                    siparisFisi.GENEXCTYP = Int16.Parse("2");
                                    siparisFisi.TEXTINC = 0;
                                    siparisFisi.SITEID = 0;
                                    siparisFisi.RECSTATUS = 1;
                                    siparisFisi.ORGLOGICREF = 0;
                                    siparisFisi.FACTORYNR = 0;
                                    if (eklenecekSiparis.FACTORYNR != null)
                                    {
                                        siparisFisi.FACTORYNR = eklenecekSiparis.FACTORYNR;
                                    }
                                    siparisFisi.WFSTATUS = 0;
                                    siparisFisi.SHIPINFOREF = (eklenecekSiparis.SHIPINFOREF != null ? eklenecekSiparis.SHIPINFOREF : 0);
                                    siparisFisi.CUSTORDNO = (eklenecekSiparis.CUSTORDNO == null ? "" : eklenecekSiparis.CUSTORDNO);
                                    siparisFisi.SENDCNT = 0;
                                    siparisFisi.DLVCLIENT = 0;
                                    siparisFisi.DOCTRACKINGNR = "";
                                    siparisFisi.CANCELLED = 0;
                                    siparisFisi.ORGLOGOID = "";
                                    siparisFisi.OFFERREF = 0;
                                    siparisFisi.OFFALTREF = 0;
                                    siparisFisi.TYP = 0;
                                    siparisFisi.ALTNR = 0;
                                    siparisFisi.ADVANCEPAYM = 0; //Avans ödemesi
                                    siparisFisi.TRCURR = eklenecekSiparis.TRCURR != null ? eklenecekSiparis.TRCURR : 0;
                                    siparisFisi.TRRATE = eklenecekSiparis.TRRATE != null ? eklenecekSiparis.TRRATE : 0;
                                    // Without a transaction-currency net, TRNET copies NETTOTAL.
                                    siparisFisi.TRNET = eklenecekSiparis.TRNET != null ? eklenecekSiparis.TRNET : eklenecekSiparis.NETTOTAL;
                                    siparisFisi.PAYMENTTYPE = (short?)(eklenecekSiparis.PAYMENTTYPE ?? 0);
                                    siparisFisi.ONLYONEPAYLINE = 0;
                                    siparisFisi.OPSTAT = 0;
                                    siparisFisi.WITHPAYTRANS = 0;
                                    siparisFisi.PROJECTREF = eklenecekSiparis.PROJECTREF ?? 0;
                                    // When no PROJECTREF came in but a project code did, the code
                                    // is looked up; an unknown code leaves PROJECTREF at 0.
                                    if (siparisFisi.PROJECTREF == 0 && !string.IsNullOrEmpty(eklenecekSiparis.PROJECTCODE))
                                    {
                                        siparisFisi.PROJECTREF = new BLL_PROJECT().GetAll(p => p.CODE == eklenecekSiparis.PROJECTCODE).FirstOrDefault()?.LOGICALREF ?? 0;
                                    }
                                    siparisFisi.WFLOWCRDREF = 0;
                                    siparisFisi.UPDTRCURR = eklenecekSiparis.UPDTRCURR ?? 0;
                                    siparisFisi.AFFECTCOLLATRL = 0;
                                    siparisFisi.REVISNR = "";
                                    siparisFisi.LASTREVISION = 0;
                                    siparisFisi.CHECKAMOUNT = 0;
                                    siparisFisi.SLSOPPRREF = 0;
                                    siparisFisi.SLSACTREF = 0;
                                    siparisFisi.SLSCUSTREF = 0;
                                    // AffectRisk starts at 1 and can drop to 0 only through the
                                    // client's risk flags. For STATUS 1 the RISKTYPES6 flag
                                    // decides, for STATUS 4 the RISKTYPES5 flag decides, and a
                                    // flag equal to 1 gives 0. Example: STATUS 4 with RISKTYPES5 =
                                    // 1 yields 0, STATUS 4 with RISKTYPES5 = 0 keeps 1, and any
                                    // other status keeps 1.
                                    short AffectRisk = 1;
                                    if (CLRNUMS != null)
                                    {
                                        if (eklenecekSiparis.STATUS != null)
                                        {
                                            if (eklenecekSiparis.STATUS == 1)
                                            {
                                                if (CLRNUMS.RISKTYPES6 != null)
                                                {
                                                    AffectRisk = Int16.Parse(CLRNUMS.RISKTYPES6 == 1 ? "0" : "1");
                                                }
                                            }

                                        }
                                    }

                                    if (CLRNUMS != null)
                                    {
                                        if (eklenecekSiparis.STATUS != null)
                                        {
                                            if (eklenecekSiparis.STATUS == 4)
                                            {
                                                if (CLRNUMS.RISKTYPES5 != null)
                                                {
                                                    AffectRisk = Int16.Parse(CLRNUMS.RISKTYPES5 == 1 ? "0" : "1");
                                                }
                                            }

                                        }
                                    }
                                    // The same value is handed to each product line written for
                                    // this header, while discount lines are written with 1.
                                    siparisFisi.AFFECTRISK =  AffectRisk;
                                    siparisFisi.TOTALADDTAX = eklenecekSiparis.TOTALADDTAX != null ? eklenecekSiparis.TOTALADDTAX : 0;
                                    siparisFisi.TOTALEXADDTAX = 0;
                                    siparisFisi.APPROVE = 0;
                                    siparisFisi.CHECKPRICE = 0;
                                    siparisFisi.TRANSFERWITHPAY = 0;
                                    siparisFisi.FCSTATUSREF = 0;
                                    siparisFisi.CHECKTOTAL = 0;
                                    // A fresh GUID is assigned here and replaced further down when
                                    // the incoming order supplies its own.
                                    siparisFisi.GUID = Guid.NewGuid().ToString();
                                    siparisFisi.CANTCREDEDUCT = 0;
                                    siparisFisi.DEDUCTIONPART1 = 2;
                                    siparisFisi.DEDUCTIONPART2 = 3;
                                    siparisFisi.GLOBALID = "";
                                    siparisFisi.DEFAULTFICHE = 0;
                                    siparisFisi.LEASINGREF = 0;
                                    siparisFisi.CAMPAIGNCODE = "";
                                    // E-document fields are filled only when MAJVERSNR is at least
                                    // 2 and MINVERSNR is at least 60, each number compared on its
                                    // own. EINVOICE then becomes 1 when the firm accepts
                                    // e-invoices and the order's ACCEPTEINV is 1. It becomes 2
                                    // when the order's ACCEPTEINV holds another value and the firm
                                    // uses e-archive, and 0 otherwise. Below that version pair,
                                    // EINVOICE, TAXFREECHX, EINVOICETYP and INSTEADOFDESP keep
                                    // whatever the new object holds.
                                    if (logoFirmaBilgileri.MAJVERSNR >= 2)
                                    {
                                        if (logoFirmaBilgileri.MINVERSNR >= 60)
                                        {
                                            if (logoFirmaBilgileri.ACCEPTEINV == 1)
                                            {
                                                if (eklenecekSiparis.ACCEPTEINV != null)
                                                {
                                                    if (eklenecekSiparis.ACCEPTEINV == 1)
                                                    {
                                                        siparisFisi.EINVOICE = 1; //E_Fatura
                                                    }
                                                    else if (logoFirmaBilgileri.USEEARCHIVE == 1)
                                                    {
                                                        siparisFisi.EINVOICE = 2; //E_Arsiv
                                                    }
                                                    else
                                                    {
                                                        siparisFisi.EINVOICE = 0;
                                                    }
                                                }
                                                else
                                                {
                                                    siparisFisi.EINVOICE = 0;
                                                }
                                            }
                                            else
                                            {
                                                siparisFisi.EINVOICE = 0;
                                            }
                                            siparisFisi.TAXFREECHX = 0;
                                            siparisFisi.EINVOICETYP = eklenecekSiparis.EINVOICETYP;
                                            siparisFisi.INSTEADOFDESP = eklenecekSiparis.INSTEADOFDESP;
                                        }
                                    }
                                    // An incoming GUID takes precedence over the generated one, so
                                    // the stored header carries the caller's GUID.
                                    if (!string.IsNullOrEmpty(eklenecekSiparis.GUID))
                                    {
                                        siparisFisi.GUID = eklenecekSiparis.GUID;
                                    }
                                    #endregion
                                    
                                    // Add reports success as a bool. On false, no lines are
                                    // written, the order joins no result list and the transaction
                                    // still commits.
                                    var eklenenSiparisBasligi = new BLL_ORFICHE().Add(siparisFisi);
                                    if (eklenenSiparisBasligi)
                                    {
                                        int ilgiliPersonelID = -1;
                                        // A header sent with STATUS 0 is inserted as such and
                                        // immediately updated to 1. Lines copy the header STATUS,
                                        // so they are written with 1 too.
                                        if (siparisFisi.STATUS == 0)
                                        {
                                            if (KullaniciVeDepo.Kullanici.PARENT_ID != null)
                                            {
                                                ilgiliPersonelID = (int)KullaniciVeDepo.Kullanici.PARENT_ID;
                                            }

                                            siparisFisi.STATUS = 1;
                                            new BLL_ORFICHE().Update(siparisFisi);
                                        }
                                        Int16 lineNumber = 0;
                                        #region Siparis Detay Ekle

                                        // Duplicate detail entries are dropped by the detail
                                        // type's equality before numbering starts.
                                        var eklenecekSiparisSatirlari = siparis.ORDER_DETAILS.Distinct().ToList();
                                        // These defaults change only the incoming order object
                                        // after the header has been saved; the e-archive and
                                        // e-invoice helpers below receive the adjusted object.
                                        if (eklenecekSiparis.CLIENTREF == null)
                                        {
                                            eklenecekSiparis.CLIENTREF = -1;
                                        }

                                        // SALESMANREF was defaulted to 0 when the header was
                                        // filled, so reading .Value here cannot fail.
                                        var ilgiliKullanici = siparisFisi.SALESMANREF.Value;
                                        if (eklenecekSiparis.STATUS == null)
                                        {
                                            eklenecekSiparis.STATUS = 1;
                                        }

                                        // An e-archive detail row requires version 2.57 or later
                                        // and an e-invoice detail row 2.60, each number compared
                                        // separately. Both rows use the header's LOGICALREF as
                                        // their order reference.
                                        if (logoFirmaBilgileri.MAJVERSNR >= 2)
                                        {
                                            if (logoFirmaBilgileri.MINVERSNR >= 57)
                                            {
                                                if (siparisFisi.EINVOICE == 2)
                                                {
                                                    eArsivDetayEkle(eklenecekSiparis, siparisFisi.LOGICALREF);
                                                }
                                            }
                                        }
                                        if (logoFirmaBilgileri.MAJVERSNR >= 2)
                                        {
                                            if (logoFirmaBilgileri.MINVERSNR >= 60)
                                            {
                                                if (siparisFisi.EINVOICE == 1)
                                                {
                                                    eFaturaDetayEkle(eklenecekSiparis, siparisFisi.LOGICALREF);
                                                }
                                            }
                                        }

                                        // State carried across the detail loop. hediyeledi turns
                                        // true once the single global-discount line is written,
                                        // and from then on later details lose their discounts.
                                        // indirimVarmi marks the detail that triggers that line,
                                        // toplamIndirim holds its percentage, and LineRef holds
                                        // the parent reference of the last SITEID 1 detail seen.
                                        bool hediyeledi = false;
                                        bool indirimVarmi = false;
                                        double toplamIndirim = 0;
                                        int LineRef = 0;
                                        foreach (var detay in eklenecekSiparisSatirlari)
                                        {
                                            // Only the first detail flagged GLOBTRANS 1 before any
                                            // global-discount line exists sets indirimVarmi; every
                                            // other detail clears it.
                                            indirimVarmi = (detay.GLOBTRANS == 1 && !hediyeledi) ? indirimVarmi = true : indirimVarmi = false;
                                            // lineNumber starts at 0, so the first detail is
                                            // numbered 1 before the adjustments below.
                                            lineNumber++;
                                            short LineType = 0;
                                            // Counts LINETYPE 0 entries in the full,
                                            // non-deduplicated detail list; it is recomputed on
                                            // each pass but gives the same count every time.
                                            int TopluIndirimHizmet = siparis.ORDER_DETAILS.Count(x => x.LINETYPE == 0);
                                            // A negative STOCKREF marks the line as type 4 and is
                                            // flipped positive before saving; for example, -125
                                            // becomes stock 125 with line type 4.
                                            if (detay.STOCKREF < 0)
                                            {
                                                LineType = 4;
                                                detay.STOCKREF = detay.STOCKREF * -1;
                                            }
                                            // A SITEID 0 detail advances the line number by the
                                            // number of type-0 lines plus one. Example: with three
                                            // LINETYPE 0 details, the first detail goes from 0 to
                                            // 1 and then to 1 + 3 + 1 = 5.
                                            if (detay.SITEID == 0)
                                            {
                                                lineNumber += (short)(TopluIndirimHizmet + 1);
                                            }
                                            // A SITEID 1 detail is saved as a child line of type 1
                                            // with its own PARENTLNREF as parent. It is numbered
                                            // one after the last line of this header whose
                                            // STOCKREF equals that PARENTLNREF. A null PARENTLNREF
                                            // throws here and the order is rolled back. When no
                                            // matching line exists an empty row comes back, and if
                                            // its LINENO_ is null the current lineNumber is kept.
                                            if (detay.SITEID == 1)
                                            {
                                                LineType = 1;
                                                LineRef = detay.PARENTLNREF ?? 0;
                                                lineNumber = (Int16?)(GetParentLineRef(siparisFisi.LOGICALREF,
                                                                          detay.PARENTLNREF.Value).LINENO_ + 1) ??
                                                             lineNumber;
                                            }



                                            // LINETYPE 5 forces a normal line of type 0,
                                            // overriding both the type 4 from a negative stock
                                            // reference and the type 1 from SITEID 1.
                                            if (detay.LINETYPE != null)
                                            {
                                                if (detay.LINETYPE == 5)
                                                {
                                                    LineType = 0;
                                                }
                                            }

                                            // The global-discount percentage is the plain sum of
                                            // the first three discounts, e.g. 10 + 5 + 2 = 17, not
                                            // a compounded rate.
                                            if (indirimVarmi)
                                            {
                                                toplamIndirim = (detay.DISCOUNT1 ?? 0) + (detay.DISCOUNT2 ?? 0) + (detay.DISCOUNT3 ?? 0);
                                            }

                                            // Once the global-discount line exists, later details
                                            // are saved with all six discounts zeroed, so they
                                            // also produce no vertical discount lines.
                                            if (hediyeledi)
                                            {
                                                detay.DISCOUNT1 = 0;
                                                detay.DISCOUNT2 = 0;
                                                detay.DISCOUNT3 = 0;
                                                detay.DISCOUNT4 = 0;
                                                detay.DISCOUNT5 = 0;
                                                detay.DISCOUNT6 = 0;

                                            }
                                            // Clearing GLOBTRANS makes SiparisDetayEkle store 0
                                            // for it and give the product line LineRef as its
                                            // PARENTLNREF.
                                            detay.GLOBTRANS = 0;




                                            // The product line's returned LOGICALREF becomes the
                                            // parent of the discount lines below. A value of -1
                                            // means its GUID was already written, and then no
                                            // discount lines are produced for this detail.
                                            var SiparisDetayEklendiMi = SiparisDetayEkle(detay, LineType, siparisFisi, LineRef, lineNumber, AffectRisk);
                                            if (SiparisDetayEklendiMi != -1)
                                            {
                                                #region Hediye Ürünleri Ekle
                                                // The triggering detail object itself is reshaped
                                                // into a type 2 line with GLOBTRANS 1, DISCPER set
                                                // to the summed percentage, no stock, unit or
                                                // currency references, and a new GUID. Its TOTAL
                                                // comes from the unchanged amount, price and first
                                                // discount in SiparisDetayEkle's discount branch. It
                                                // is written with risk flag 1, and no vertical
                                                // discount lines are written for this detail.
                                                if (indirimVarmi && !hediyeledi)
                                                {
                                                    indirimVarmi = false;
                                                    hediyeledi = true;
                                                    // The global-discount line is numbered with the
                                                    // square of the current line number, so a line
                                                    // number of 3 gives 9. Because GLOBTRANS is 1,
                                                    // SiparisDetayEkle stores its PARENTLNREF as 0 even
                                                    // though the product line's reference is passed.
                                                    var parentSayisi = (Int16)(lineNumber * lineNumber);
                                                    var SatirSayisi = eklenecekSiparisSatirlari.Count;
                                                    detay.LINETYPE = 2;
                                                    detay.GLOBTRANS = 1;
                                                    detay.DISCPER = toplamIndirim;
                                                    detay.PARENTLNREF = 0;
                                                    detay.STOCKREF = 0;
                                                    detay.VAT = 0;
                                                    detay.UOMREF = 0;
                                                    detay.USREF = 0;
                                                    detay.UINFO1 = 0;
                                                    detay.UINFO2 = 0;
                                                    detay.UINFO3 = 0;
                                                    detay.UINFO4 = 0;
                                                    detay.PRCURR = 0;
                                                    detay.TRCURR = 0;
                                                    detay.GUID = Guid.NewGuid().ToString();
                                                    SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, parentSayisi, 1);
                                                }
                                                else
                                                {
                                                    #region Dikey indirimler
                                                    // Each nonzero discount becomes its own type 2 line
                                                    // after the product line, numbered consecutively,
                                                    // parented to the product line's LOGICALREF and
                                                    // written with risk flag 1. The same detail object
                                                    // is reused and stripped of stock, unit and currency
                                                    // data each time. The first discount's line is not
                                                    // written for child lines of type 1.
                                                    if (detay.DISCOUNT1 > 0 && LineType != 1)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.LINEEXP = "Isk.1";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);

                                                    }
                                                    // From the second discount on, DISCOUNT1 is
                                                    // overwritten with the current discount, and PRICE
                                                    // is lowered by that percentage before the line is
                                                    // saved. The lowered price carries into the next
                                                    // block. Example with PRICE 200: DISCOUNT2 = 5 sets
                                                    // PRICE to 190, then DISCOUNT3 = 10 sets it to 171.
                                                    if (detay.DISCOUNT2 > 0)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.DISCOUNT1 = detay.DISCOUNT2;
                                                        detay.PRICE = detay.PRICE - ((detay.PRICE * detay.DISCOUNT1) / 100);
                                                        detay.LINEEXP = "Isk.2";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);
                                                    }
                                                    if (detay.DISCOUNT3 > 0)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.DISCOUNT1 = detay.DISCOUNT3;
                                                        detay.PRICE = detay.PRICE - ((detay.PRICE * detay.DISCOUNT1) / 100);
                                                        detay.LINEEXP = "Isk.3";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);
                                                    }
                                                    if (detay.DISCOUNT4 > 0)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.DISCOUNT1 = detay.DISCOUNT4;
                                                        detay.PRICE = detay.PRICE - ((detay.PRICE * detay.DISCOUNT1) / 100);
                                                        detay.LINEEXP = "Isk.4";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);
                                                    }
                                                    if (detay.DISCOUNT5 > 0)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.DISCOUNT1 = detay.DISCOUNT5;
                                                        detay.PRICE = detay.PRICE - ((detay.PRICE * detay.DISCOUNT1) / 100);
                                                        detay.LINEEXP = "Isk.5";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);
                                                    }
                                                    if (detay.DISCOUNT6 > 0)
                                                    {
                                                        lineNumber++;
                                                        detay.STOCKREF = 0;
                                                        detay.VAT = 0;
                                                        detay.UOMREF = 0;
                                                        detay.USREF = 0;
                                                        detay.UINFO1 = 0;
                                                        detay.UINFO2 = 0;
                                                        detay.UINFO3 = 0;
                                                        detay.UINFO4 = 0;
                                                        detay.PRCURR = 0;
                                                        detay.TRCURR = 0;
                                                        detay.DISCOUNT1 = detay.DISCOUNT6;
                                                        detay.PRICE = detay.PRICE - ((detay.PRICE * detay.DISCOUNT1) / 100);
                                                        detay.LINEEXP = "Isk.6";
                                                        detay.GUID = Guid.NewGuid().ToString();
                                                        SiparisDetayEkle(detay, 2, siparisFisi, SiparisDetayEklendiMi, lineNumber, 1);
                                                    }
                                                    #endregion
                                                }
                                                #endregion
                                            }
                                        }
                                        // Reached only after the header insert succeeded. The
                                        // PK_ID is reported as added even when some lines were
                                        // skipped because their GUID was already written.
                                        result.EklenenKayitlar.Add(eklenecekSiparis.PK_ID);
                                        result.TumKayitlar.Add(new ResultObject() { erp_code = siparisFisi.LOGICALREF.ToString(), order_id = eklenecekSiparis.PK_ID.ToString() });
                                        // When the header does not affect risk (AFFECTRISK 0) and
                                        // the incoming type is 1, the client's risk totals are
                                        // updated with NETTOTAL. The first flag passed is always
                                        // 0. The mode is 11 for STATUS 1 headers, which includes
                                        // those sent as 0, and 1 otherwise.
                                        if (siparisFisi.AFFECTRISK == 0)
                                        {
                                            if (eklenecekSiparis.TRCODE == 1)
                                            {
                                                short CapiBlockCreated = Int16.Parse(false ? "1" : "0");
                                                short AffectModeCode = 1;
                                                if (siparisFisi.STATUS == 1)
                                                {
                                                    AffectModeCode = 11;
                                                }
                                                new BLL_CLRNUMS().riskBilgileriGuncelle(CLRNUMS, (double)eklenecekSiparis.NETTOTAL, CapiBlockCreated, 1, AffectModeCode);
                                            }

                                        }
                                        #endregion

                                    }
                                }
                                else
                                {
                                    // An existing order is not rewritten; its stored LOGICALREF is
                                    // reported back together with the caller's PK_ID.
                                    result.TumKayitlar.Add(new ResultObject() { erp_code = varOlanOrnekSiparis[0].LOGICALREF.ToString(), order_id = eklenecekSiparis.PK_ID.ToString() });
                                    result.VarOlanKayıtlar.Add(eklenecekSiparis.PK_ID);
                                }
                            }
                            transaction.Commit();
                        }
                        catch (Exception ex)
                        {
                            // The order is rolled back and recorded as failed, and the exception
                            // is serialized to JSON in a fixed file. FileMode.Create overwrites
                            // that file each time, so it holds only the most recent failure. Any
                            // error while writing the log is swallowed so the loop moves on to the
                            // next order.
                            transaction.Rollback();
                            transaction.Dispose();
                            result.EklenemeyenKayitlar.Add(siparis.ORDER_FICHE.PK_ID);
                            try
                            {
                                // The inner exception's message, when present, is joined to the
                                // outer one with a dash.
                                string hataMesaji = ex.Message;
                                if (ex.InnerException != null)
                                {
                                    hataMesaji = hataMesaji + " - " + ex.InnerException.Message;
                                }
                                var st = new System.Diagnostics.StackTrace(ex, true);
                                var frame = st.GetFrame(0);
                                var line = frame.GetFileLineNumber();
                                // The log directory is created on demand if it does not exist yet.
                                var dir = new System.IO.DirectoryInfo(@"c:\M320\HataKodlari");
                                if (!dir.Exists)
                                    dir.Create();
                                var json = JsonConvert.SerializeObject(ex, Newtonsoft.Json.Formatting.Indented);
                                System.IO.FileStream fs = new System.IO.FileStream(@"c:\M320\HataKodlari\ExSiparisDetay", System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                System.IO.StreamWriter m_streamWriter = new System.IO.StreamWriter(fs);
                                m_streamWriter.Write(json);
                                m_streamWriter.Close();

                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Writes an e-archive detail row for an order header and returns the Add result. It
        /// returns false without writing unless four things hold: the firm accepts e-invoices, the
        /// firm uses e-archive, the order's ACCEPTEINV is exactly 0, and orderRef is not null. Only
        /// SENDMOD and INSTEADOFDESP come from the order; every other field is a fixed zero or
        /// empty string.
        /// </summary>
        private bool eArsivDetayEkle(LS_Siparis siparis, int? orderRef)
        {
            bool retVal = false;
            if (logoFirmaBilgileri.ACCEPTEINV == 1)
            {
                if (logoFirmaBilgileri.USEEARCHIVE == 1)
                {
                    if (siparis.ACCEPTEINV == 0)
                    {
                        if (orderRef != null)
                        {
                            LG_001_01_EARCHIVEDET eArchive = new LG_001_01_EARCHIVEDET();
                            eArchive.INVOICEREF = 0;
                            eArchive.INSTALLMENTNUMBER = "";
                            eArchive.EARCHIVESTATUS = 0;
                            eArchive.SENDMOD = siparis.SENDMOD;
                            eArchive.INTSALESADDR = "";
                            eArchive.INTPAYMENTDESC = "";
                            eArchive.INTPAYMENTTYPE = 4;
                            eArchive.INTPAYMENTAGENT = "";
                            eArchive.INTPAYMENTDATE = 0;
                            eArchive.OCKSERIALNUMBER = "";
                            eArchive.OCKZNUMBER = "";
                            eArchive.OCKFICHENUMBER = "";
                            eArchive.OCKFICHEDATE = 0;
                            eArchive.STFREF = 0;
                            eArchive.ISCOMP = 0;
                            eArchive.TAXNR = "";
                            eArchive.TCKNO = "";
                            eArchive.NAME = "";
                            eArchive.SURNAME = "";
                            eArchive.DEFINITION_ = "";
                            eArchive.ADDR1 = "";
                            eArchive.ADDR2 = "";
                            eArchive.CITYCODE = "";
                            eArchive.CITY = "";
                            eArchive.COUNTRYCODE = "";
                            eArchive.COUNTRY = "";
                            eArchive.POSTCODE = "";
                            eArchive.DISTRICTCODE = "";
                            eArchive.DISTRICT = "";
                            eArchive.TOWNCODE = "";
                            eArchive.TOWN = "";
                            eArchive.EMAILADDR = "";
                            eArchive.ISPERCURR = 0;
                            eArchive.INSTEADOFDESP = siparis.INSTEADOFDESP;
                            eArchive.TAXOFFICE = "";
                            eArchive.TELCODES1 = "";
                            eArchive.TELCODES2 = "";
                            eArchive.TELNRS1 = "";
                            eArchive.TELNRS2 = "";
                            eArchive.OLDEARCHIVESTATUS = 0;
                            eArchive.PLATENUM2 = "";
                            eArchive.PLATENUM1 = "";
                            eArchive.DRIVERTCKNO3 = "";
                            eArchive.PLATENUM3 = "";
                            eArchive.CHASSISNUM3 = "";
                            eArchive.CHASSISNUM2 = "";
                            eArchive.CHASSISNUM1 = "";
                            eArchive.DRIVERTCKNO2 = "";
                            eArchive.DRIVERNAME3 = "";
                            eArchive.DRIVERNAME2 = "";
                            eArchive.DRIVERNAME1 = "";
                            eArchive.DRIVERSURNAME1 = "";
                            eArchive.DRIVERTCKNO1 = "";
                            eArchive.DRIVERSURNAME3 = "";
                            eArchive.DRIVERSURNAME2 = "";
                            eArchive.STATUSDESC = "";
                            eArchive.RESPONSESTATUS = 0;
                            eArchive.RESPONSECODE = 0;
                            // The order link ORDFCREF is set only from version 2.57 on; below that
                            // the row is written without it.
                            if (logoFirmaBilgileri.MAJVERSNR >= 2)
                            {
                                if (logoFirmaBilgileri.MINVERSNR >= 57)
                                {
                                    eArchive.ORDFCREF = orderRef;
                                }
                            }
                            retVal = new BLL_EARCHIVE().Add(eArchive);
                        }
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Writes an e-invoice detail row for an order header and returns the Add result. It writes
        /// only when the firm accepts e-invoices, the order's ACCEPTEINV is 1 and orderRef is not
        /// null; otherwise it returns false. Only EINVOICETYP and PROFILEID come from the order.
        /// ORDFCREF is set without a version check here, because the caller calls this only from
        /// version 2.60 on.
        /// </summary>
        private bool eFaturaDetayEkle(LS_Siparis siparis, int? orderRef)
        {
            bool retVal = false;
            if (logoFirmaBilgileri.ACCEPTEINV == 1)
            {
                if (siparis.ACCEPTEINV == 1)
                {
                    if (orderRef != null)
                    {
                        LG_001_01_EINVOICEDET eFatura = new LG_001_01_EINVOICEDET();
                        eFatura.INVOICEREF = 0;
                        eFatura.STFREF = 0;
                        eFatura.EINVOICETYP = siparis.EINVOICETYP;
                        eFatura.PROFILEID = siparis.PROFILEID;
                        eFatura.ESTATUS = 0;
                        eFatura.EDESCRIPTION = "";
                        eFatura.EDURATION = 0;
                        eFatura.EDURATIONTYPE = 0;
                        eFatura.TAXTYPE = 0;
                        eFatura.TUNAME = "";
                        eFatura.TUSURNAME = "";
                        eFatura.TUPASSPORTNO = "";
                        eFatura.TUNATIONALITY = "";
                        eFatura.TUNATIONALITYNAME = "";
                        eFatura.TUBANKNAME = "";
                        eFatura.TUBNACCOUNTNO = "";
                        eFatura.TUBNBRANCH = "";
                        eFatura.TUPAYMENTNOTE = "";
                        eFatura.TUBNCURR = "";
                        eFatura.ADDR1 = "";
                        eFatura.ADDR2 = "";
                        eFatura.CITYCODE = "";
                        eFatura.CITY = "";
                        eFatura.COUNTRYCODE = "";
                        eFatura.COUNTRY = "";
                        eFatura.DISTRICTCODE = "";
                        eFatura.DISTRICT = "";
                        eFatura.TOWNCODE = "";
                        eFatura.TOWN = "";
                        eFatura.EXITTOWN = "";
                        eFatura.EXITGATECODE = "";
                        eFatura.EXITGATE = "";
                        eFatura.AGENCYCODE = "";
                        eFatura.AGENCY = "";
                        eFatura.EXITCOUNTRYCODE = "";
                        eFatura.EXITCOUNTRY = "";
                        eFatura.TRANSPORTTYP = 0;
                        eFatura.TRANSPORTTYPCODE = "";
                        eFatura.TRANSPORTTYPNAME = "";
                        eFatura.EXITTIME = 0;
                        eFatura.FLIGHTNUMBER = "";
                        eFatura.GUIDE = "";
                        eFatura.TURETPRICE = 0;
                        eFatura.SENDEINVCUSTOM = 0;
                        eFatura.EINVOICETYPSGK = 0;
                        eFatura.TAXPAYERCODE = "";
                        eFatura.TAXPAYERNAME = "";
                        eFatura.DOCUMENTNOSGK = "";
                        eFatura.PLATENUM2 = "";
                        eFatura.PLATENUM1 = "";
                        eFatura.DRIVERTCKNO3 = "";
                        eFatura.PLATENUM3 = "";
                        eFatura.CHASSISNUM2 = "";
                        eFatura.CHASSISNUM1 = "";
                        eFatura.DRIVERTCKNO2 = "";
                        eFatura.DRIVERNAME3 = "";
                        eFatura.DRIVERNAME2 = "";
                        eFatura.DRIVERNAME1 = "";
                        eFatura.DRIVERSURNAME1 = "";
                        eFatura.DRIVERTCKNO1 = "";
                        eFatura.DRIVERSURNAME3 = "";
                        eFatura.DRIVERSURNAME2 = "";
                        eFatura.STATUSDESC = "";
                        eFatura.RESPONSESTATUS = 0;
                        eFatura.RESPONSECODE = 0;
                        eFatura.ORDFCREF = orderRef;
                        retVal = new BLL_EINVOICE().Add(eFatura);
                    }
                }
            }
            return retVal;

        }
        /// <summary>
        /// Finds the most recently inserted line, the one with the highest LOGICALREF, among this
        /// header's lines with the given STOCKREF. It never returns null: when nothing matches, a
        /// new empty line object comes back, so callers can read LINENO_ directly.
        /// </summary>
        private LG_001_01_ORFLINE GetParentLineRef(int ordficheref, int stockref)
        {
            var satir = new BLL_ORFLINE().GetAll(a => a.ORDFICHEREF == ordficheref && a.STOCKREF == stockref).OrderBy(a => a.LOGICALREF).LastOrDefault();
            return satir ?? new LG_001_01_ORFLINE();
        }
        /// <summary>
        /// Builds and inserts one order line from a detail and returns its LOGICALREF, or -1 when
        /// this instance has already written the detail's GUID. Line types 0, 1 and 4 are priced as
        /// goods with cascaded discounts. Any other type, such as 2 for discount lines, is stored
        /// as a discount amount with zero quantity and price. Missing values are defaulted on the
        /// detail itself, so the caller's object changes.
        /// </summary>
        private int SiparisDetayEkle(MELVEREX.Entities.Objects.LS_SiparisDetay detay, short satirTipi, LG_001_01_ORFICHE siparisBaslik, int parentSatirID, Int16 lineNumber, Int16 affectRisk)
        {
            var eklenenGuidSayisi = eklenenGuidler.Where(a => a == detay.GUID).ToList();
            if (eklenenGuidSayisi.Count < 1)
            {
                // Missing discounts become 0, a missing AMOUNT becomes 1 and a missing PRICE
                // becomes 0, so the arithmetic below never meets null in these fields.
                if (detay.DISCOUNT1 == null)
                {
                    detay.DISCOUNT1 = 0;
                }
                if (detay.DISCOUNT2 == null)
                {
                    detay.DISCOUNT2 = 0;
                }
                if (detay.DISCOUNT3 == null)
                {
                    detay.DISCOUNT3 = 0;
                }
                if (detay.AMOUNT == null)
                {
                    detay.AMOUNT = 1;
                }
                if (detay.PRICE == null)
                {
                    detay.PRICE = 0;
                }
                LG_001_01_ORFLINE satir = new LG_001_01_ORFLINE();
                satir.STOCKREF = detay.STOCKREF;
                satir.ORDFICHEREF = siparisBaslik.LOGICALREF;
                satir.CLIENTREF = siparisBaslik.CLIENTREF ?? 0;
                satir.LINETYPE = satirTipi;
                satir.PREVLINEREF = 0;
                satir.PREVLINENO = 0;
                satir.DETLINE = 0;
                satir.LINENO_ = lineNumber;
                satir.TRCODE = siparisBaslik.TRCODE;
                satir.DATE_ = siparisBaslik.DATE_;
                satir.TIME_ = 0;
                satir.GLOBTRANS = detay.GLOBTRANS;
                satir.CALCTYPE = 0;
                satir.CENTERREF = 0;
                satir.ACCOUNTREF = 0;
                satir.VATACCREF = 0;
                satir.VATCENTERREF = 0;
                satir.PRACCREF = 0;
                satir.PRCENTERREF = 0;
                satir.PRVATACCREF = 0;
                satir.PRVATCENREF = 0;
                satir.PROMREF = 0;
                satir.SPECODE = detay.SPECODE;
                satir.DELVRYCODE = "";
                satir.TRCURR = 0;
                satir.TRRATE = 0;
                if (satirTipi == 0 || satirTipi == 4 || satirTipi == 1)
                {
                    double TotalDiscount = 0;
                    if (detay.DISCOUNT1 == null)
                    {
                        detay.DISCOUNT1 = 0;
                    }
                    if (detay.DISCOUNT2 == null)
                    {
                        detay.DISCOUNT2 = 0;
                    }
                    if (detay.DISCOUNT3 == null)
                    {
                        detay.DISCOUNT3 = 0;
                    }
                    // The three discounts compound, each applied to what the earlier ones left.
                    // Example: AMOUNT 2 and PRICE 50 give 100; DISCOUNT1 10 removes 10, leaving
                    // 90; DISCOUNT2 5 removes 4.5, leaving 85.5; DISCOUNT3 0 removes nothing, so
                    // TotalDiscount is 14.5. detay.VAT must have a value, since .Value on null
                    // throws and the caller rolls the order back.
                    var Mathrah = detay.AMOUNT.Value * detay.PRICE.Value;
                    var iskonto1 = Mathrah * (detay.DISCOUNT1.Value / 100.00);
                    var islemiGorenTutar = ((detay.AMOUNT.Value * detay.PRICE.Value) - iskonto1);
                    var iskonto2 = islemiGorenTutar * (detay.DISCOUNT2.Value / 100.00);
                    var islemiGorenTutar2 = (islemiGorenTutar - iskonto2);
                    var iskonto3 = islemiGorenTutar2 * (detay.DISCOUNT3.Value / 100.00);
                    var islemiGorenTutar3 = islemiGorenTutar2 - iskonto3;
                    TotalDiscount = iskonto1 + iskonto2 + iskonto3;
                    var VATExtract = islemiGorenTutar3 * detay.VAT.Value / 100.00;
                    var kdv = islemiGorenTutar3 + VATExtract;

                    // With the example above, TOTAL is 100, DISTCOST and DISTDISC are 14.5, and
                    // VATMATRAH and LINENET are 85.5 before any VAT-inclusive adjustment.
                    satir.TOTAL = detay.AMOUNT.Value * detay.PRICE.Value;
                    satir.DISTCOST = TotalDiscount;
                    satir.DISTDISC = TotalDiscount; //Toplam İndirim
                    satir.AMOUNT = detay.AMOUNT;
                    satir.PRICE = detay.PRICE;
                    satir.VATMATRAH = satir.TOTAL - satir.DISTCOST;
                    satir.LINENET = satir.VATMATRAH;
                    satir.ORGAMOUNT = detay.AMOUNT;
                    satir.ORGPRICE = detay.PRICE;
                    // Child lines of type 1 are marked as fully discounted with DISCPER 100; other
                    // goods lines get 0.
                    satir.DISCPER = satirTipi == 1 ? 100 : 0;
                    satir.PRPRICE = detay.PRPRICE;
                    satir.VAT = detay.VAT;
                    satir.VATAMNT = satir.VATMATRAH * (detay.VAT / 100); //KDV Tutarı     
                    // For prices that already include VAT, the matrah, the VAT amount and the net
                    // are each divided by 1 + VAT/100 to take the tax back out.
                    if (detay.VATINC == (short)1)
                    {
                        satir.VATMATRAH = satir.VATMATRAH / (1 + satir.VAT / 100);
                        satir.VATAMNT = satir.VATAMNT / (1 + satir.VAT / 100);
                        satir.LINENET = satir.LINENET / (1 + satir.VAT / 100);
                    }
                    // A missing price currency defaults to 160 and a missing transaction currency
                    // or rate to 0.
                    satir.PRCURR = detay.PRCURR == null ? (short)160 : Int16.Parse(detay.PRCURR.ToString());
                    satir.TRCURR = detay.TRCURR == null ? (short)0 : detay.TRCURR.Value;
                    satir.TRRATE = detay.TRRATE == null ? 0 : detay.TRRATE.Value;
                    satir.ADDTAXAMOUNT = detay.ADDTAXAMOUNT ?? 0;
                }
                else
                {
                    // Discount lines carry their money value in TOTAL, which is AMOUNT times PRICE
                    // scaled by the DISCOUNT1 percentage, while quantities, prices and VAT are
                    // zeroed. DISCPER shows the summed percentage for the global-discount line
                    // (GLOBTRANS 1) and DISCOUNT1 for vertical discount lines.
                    var Mathrah = detay.AMOUNT.Value * detay.PRICE.Value;
                    var iskonto1 = Mathrah * (detay.DISCOUNT1.Value / 100);
                    satir.TOTAL = iskonto1;
                    satir.DISTCOST = 0;
                    satir.DISTDISC = 0;
                    satir.DISCPER = detay.GLOBTRANS == 1 ? detay.DISCPER : detay.DISCOUNT1;
                    satir.VAT = 0;
                    satir.VATAMNT = 0;
                    satir.AMOUNT = 0;
                    satir.PRICE = 0;
                    satir.VATMATRAH = 0;
                    satir.LINENET = 0;
                    satir.ORGAMOUNT = 0;
                    satir.ORGPRICE = 0;
                    satir.PRCURR = 0;
                    satir.PRPRICE = 0;
                    satir.ADDTAXAMOUNT = 0;
                }
                satir.SHIPPEDAMOUNT = 0;
                satir.DISTEXP = 0;
                satir.DISTPROM = 0;
                satir.LINEEXP = detay.LINEEXP;
                satir.UOMREF = detay.UOMREF;
                satir.USREF = detay.USREF;
                satir.UINFO1 = detay.UINFO1;
                satir.UINFO2 = detay.UINFO2;
                satir.UINFO3 = detay.UINFO3 == null ? 0 : detay.UINFO3;
                satir.UINFO4 = detay.UINFO4 == null ? 0 : detay.UINFO4;
                satir.UINFO5 = detay.UINFO5 == null ? 0 : detay.UINFO5;
                satir.UINFO6 = detay.UINFO6 == null ? 0 : detay.UINFO6;
                satir.UINFO7 = detay.UINFO7 == null ? 0 : detay.UINFO7;
                satir.UINFO8 = detay.UINFO8 == null ? 0 : detay.UINFO8;
                satir.VATINC = detay.VATINC == null ? (short)0 : detay.VATINC;
                satir.CLOSED = 0;
                satir.DORESERVE = detay.DORESERVE;
                satir.RESERVEAMOUNT = detay.RESERVEAMOUNT;
                satir.RESERVEDATE = detay.RESERVEDATE;
                satir.INUSE = 0;
                satir.DUEDATE = detay.DUEDATE;
                satir.REPORTRATE = 0;
                satir.BILLEDITEM = 0;
                satir.PAYDEFREF = detay.PAYDEFREF == null ? 0 : detay.PAYDEFREF;
                satir.EXTENREF = 0;
                satir.CPSTFLAG = 0;
                satir.SOURCEINDEX = siparisBaslik.SOURCEINDEX == null ? (short)0 : siparisBaslik.SOURCEINDEX;
                satir.SOURCECOSTGRP = 0;
                satir.BRANCH = 0;
                if (detay.BRANCH != null)
                {
                    satir.BRANCH = detay.BRANCH;
                }
                satir.DEPARTMENT = 0;
                if (detay.DEPARTMENT != null)
                {
                    satir.DEPARTMENT = detay.DEPARTMENT;
                }
                satir.SALESMANREF = siparisBaslik.SALESMANREF;
                // Lines take the header STATUS, which the caller has already raised from 0 to 1
                // where needed.
                satir.STATUS = siparisBaslik.STATUS ?? 1;  //1-Fiili 4-Proforma
                satir.DREF = 0;
                satir.TRGFLAG = 0;
                satir.SITEID = 0;
                satir.RECSTATUS = 1;
                satir.ORGLOGICREF = 0;
                satir.FACTORYNR = 0;
                if (detay.FACTORYNR != null)
                {
                    satir.FACTORYNR = detay.FACTORYNR;
                }
                satir.WFSTATUS = 0;
                satir.NETDISCFLAG = 0;
                satir.NETDISCPERC = 0;
                satir.NETDISCAMNT = 0;
                satir.CONDITIONREF = 0;
                satir.DISTRESERVED = 0;
                satir.ONVEHICLE = 0;
                satir.POINTCAMPREF = 0;
                satir.CAMPPOINT = 0;
                satir.PROMCLASITEMREF = 0;
                satir.REASONFORNOTSHP = 0;
                satir.PRRATE = 0;
                satir.GROSSUINFO1 = detay.GROSSUINFO1 ?? 0;
                satir.GROSSUINFO2 = detay.GROSSUINFO2 ?? 0;
                satir.CANCELLED = 0;
                satir.DEMPEGGEDAMNT = 0;
                satir.TEXTINC = 0;
                satir.OFFERREF = 0;
                satir.ORDERPARAM = 0;
                satir.ITEMASGREF = 0;
                satir.EXIMAMOUNT = 0;
                satir.OFFTRANSREF = 0;
                satir.ORDEREDAMOUNT = 0;
                satir.ORGLOGOID = "";
                satir.WITHPAYTRANS = 0;
                satir.PROJECTREF = 0;
                satir.POINTCAMPREFS1 = 0;
                satir.POINTCAMPREFS2 = 0;
                satir.POINTCAMPREFS3 = 0;
                satir.POINTCAMPREFS4 = 0;
                satir.CAMPPOINTS1 = 0;
                satir.CAMPPOINTS2 = 0;
                satir.CAMPPOINTS3 = 0;
                satir.CAMPPOINTS4 = 0;
                satir.CAMPAIGNREFS1 = (detay.CAMPAIGNREFS1 != null ? detay.CAMPAIGNREFS1 : 0);
                satir.CAMPAIGNREFS2 = 0;
                satir.CAMPAIGNREFS3 = 0;
                satir.CAMPAIGNREFS4 = 0;
                satir.CAMPAIGNREFS5 = 0;
                satir.CMPGLINEREF = 0;
                // The campaign line reference is kept only when CMPGLINEREF is positive and the
                // line has a nonzero STOCKREF. Discount lines, whose STOCKREF has been set to 0,
                // never carry it.
                if (detay.CMPGLINEREF > 0 && (detay.STOCKREF != 0 || detay.DISCOUNT1 >= 100 && detay.STOCKREF > 0))
                {
                    satir.CMPGLINEREF = detay.CMPGLINEREF;
                }
                satir.CMPGLINEREFS1 = 0;
                satir.CMPGLINEREFS2 = 0;
                satir.CMPGLINEREFS3 = 0;
                satir.CMPGLINEREFS4 = 0;
                satir.PRCLISTREF = 0;
                satir.AFFECTCOLLATRL = 0;
                satir.FCTYP = 0;
                satir.PURCHOFFNR = 0;
                satir.DEMFICHEREF = 0;
                satir.DEMTRANSREF = 0;
                satir.ALTPROMFLAG = 0;
                satir.VARIANTREF = (detay.VARIANTREF != null ? detay.VARIANTREF : 0);
                satir.REFLVATACCREF = 0;
                satir.REFLVATOTHACCREF = 0;
                satir.PRIORITY = 0;
                satir.AFFECTRISK = affectRisk;
                satir.BOMREF = 0;
                satir.BOMREVREF = 0;
                satir.ROUTINGREF = 0;
                satir.OPERATIONREF = 0;
                satir.WSREF = 0;
                satir.ADDTAXRATE = detay.ADDTAXRATE != null ? detay.ADDTAXRATE : 0;
                satir.ADDTAXCONVFACT = detay.ADDTAXCONVFACT != null ? detay.ADDTAXCONVFACT : 0;
                satir.ADDTAXACCREF = 0;
                satir.ADDTAXCENTERREF = 0;
                satir.ADDTAXAMNTISUPD = 0;
                satir.ADDTAXDISCAMOUNT = 0;
                satir.EXADDTAXRATE = 0;
                satir.EXADDTAXCONVF = 0;
                satir.EXADDTAXAMNT = 0;
                satir.EUVATSTATUS = 0;
                satir.ADDTAXVATMATRAH = 0;
                satir.CAMPPAYDEFREF = 0;
                satir.RPRICE = 0;
                satir.ORGDUEDATE = siparisBaslik.DATE_;
                satir.SPECODE2 = detay.SPECODE2;
                satir.CANDEDUCT = 0;
                satir.UNDERDEDUCTLIMIT = 0;
                satir.GLOBALID = "";
                satir.DEDUCTIONPART1 = 0;
                satir.DEDUCTIONPART2 = 0;
                // Lines flagged GLOBTRANS 1 get no parent. All others point at parentSatirID: the
                // product line for vertical discounts, and LineRef for product lines.
                satir.PARENTLNREF = detay.GLOBTRANS == 1 ? 0 : parentSatirID;
                satir.GUID = detay.GUID;
                // The GUID is recorded after Add whatever Add returns, and the LOGICALREF read
                // from the entity afterwards is what the caller uses as the parent reference.
                new BLL_ORFLINE().Add(satir);
                eklenenGuidler.Add(satir.GUID);
                return satir.LOGICALREF;
            }
            return -1;
        }
        /// <summary>
        /// Always returns a new empty list.
        /// </summary>
        public List<DateTime> CalculateOccurrences()
        {
            return new List<DateTime>();
        }
        /// <summary>
        /// Unlike the list wrappers below, this one does not catch exceptions from the
        /// customer-list call, so they reach the caller.
        /// </summary>
        public List<SP_LG_CLCARD_Result> SP_CLCARD_LIST(OBREVIK.SP.Parametre.CLCARD.Parametre parametre)
        {
            var retVal = new BLL_SP_CLCARD().CariListesi(parametre);
            return retVal;
        }
        /// <summary>
        /// This wrapper and the ones after it each call one BLL stored-procedure method and return
        /// an empty list on any exception, so a caller cannot tell a failure from an empty result.
        /// </summary>
        public List<SP_LG_SERILOTN_Result> SP_SERILOT_LIST(OBREVIK.SP.Parametre.SERILOT.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_SERILOT().SeriLotListesi(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_SERILOTN_Result>();
            }
        }
        public List<SP_LG_ITEMS_Result> SP_ITEMS_LIST(OBREVIK.SP.Parametre.ITEMS.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_ITEMS().StokListesi(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_ITEMS_Result>();
            }
        }
        public List<SP_LG_ITMUNITA_Result> SP_ITMUNITA_LIST(OBREVIK.SP.Parametre.ITMUNITA.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_ITMUNITA().StokBirimListesi(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_ITMUNITA_Result>();
            }
        }
        public List<SP_LG_PRCLIST_Result> SP_PRC_LIST(OBREVIK.SP.Parametre.PRCLIST.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_PRCLIST().StokFiyatListesi(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_PRCLIST_Result>();
            }
        }
        /// <summary>
        /// The category, characteristic, assignment and variant lists all go through
        /// BLL_SP_VARIANT, each through its own method.
        /// </summary>
        public List<SP_LG_CHARCODE_Result> SP_CHARCODE_LIST(OBREVIK.SP.Parametre.CHARCODE.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_VARIANT().KategoriOzellikleri(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_CHARCODE_Result>();
            }
        }
        public List<SP_LG_CHARVAL_Result> SP_CHARVAL_LIST(OBREVIK.SP.Parametre.CHARVAL.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_VARIANT().KategoriOzellikDetaylari(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_CHARVAL_Result>();
            }
        }
        public List<SP_LG_CHARASGN_Result> SP_CHARASSGN_LIST(OBREVIK.SP.Parametre.CHARASSGN.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_VARIANT().UrunOzellikleri(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_CHARASGN_Result>();
            }
        }
        public List<SP_LG_VARIANT_Result> SP_VARIANT_LIST(OBREVIK.SP.Parametre.VARIANT.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_VARIANT().UrunVaryantlari(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_VARIANT_Result>();
            }
        }
        public List<SP_LG_VARIANT_CHARASGN_Result> SP_VARIANT_CHARSSGN_LIST(OBREVIK.SP.Parametre.VARIANT_CHARASSGN.Parametre parametre)
        {
            try
            {
                var retVal = new BLL_SP_VARIANT().UrunVaryantOzellikleri(parametre);
                return retVal;
            }
            catch (Exception)
            {
                return new List<SP_LG_VARIANT_CHARASGN_Result>();
            }
        }

        /// <summary>
        /// Maintains one client's MMX_CLIENT_SYNC rows with EntityFramework.Utilities batch
        /// operations chosen by operationType, under a 300-second command timeout. Returns true
        /// when one of the five handled operations ran. Returns false for any other operation
        /// value, or when an exception is thrown, which is then discarded.
        /// </summary>
        public bool MMX_CLIENT_SYNC_OPERATIONS(List<int> sourceRefList, int clientID, int syncTypeID, PL_WEB_API.Enums.OperationType operationType)
        {
            try
            {
                string json = "";
                var KullaniciVeDepo = new BLL_SABIT().KullaniciVeDepoGetir();
                bool onay = false;
                var db = new A_MODEL(conStr);
                db.Database.CommandTimeout = 300;
                if (operationType == OperationType.EKLE)
                {
                    // The exclusion list is empty, so every ref in sourceRefList becomes a new row
                    // marked synced and not deleted. Each row is tagged with the current user's
                    // device id, or an empty string when there is none; repeated refs give
                    // repeated rows.
                    var varOlanListeKaynakRefListesi =
                        new List<int>();
                    sourceRefList = sourceRefList.Where(b => !varOlanListeKaynakRefListesi.Contains(b)).ToList();
                    List<MMX_CLIENT_SYNC> newData = new List<MMX_CLIENT_SYNC>();
                    foreach (var sourceRef in sourceRefList)
                    {
                        MMX_CLIENT_SYNC clientSync = new MMX_CLIENT_SYNC();
                        clientSync.CLIENT_ID = clientID;
                        clientSync.IS_DB_SYNC = true;
                        clientSync.IS_DELETED = false;
                        clientSync.SOURCE_REF = sourceRef;
                        clientSync.SYNC_TYPE_ID = syncTypeID;
                        clientSync.DEVICE_ID = KullaniciVeDepo.Kullanici.DEVICE_ID ?? "";
                        newData.Add(clientSync);
                    }

                    // InsertAll writes the new rows in one batch operation against db instead of
                    // tracking them in the context.
                    EntityFramework.Utilities.EFBatchOperation.For(db, db.MMX_CLIENT_SYNC).InsertAll(newData);

                    onay = true;
                }
                else if (operationType == OperationType.GUNCELLE)
                {
                    // Update marks this client's not-yet-synced rows for these refs and sync type
                    // as synced and stamps the device id; only those two columns are written back.
                    var syncList = db.MMX_CLIENT_SYNC.Where(a => sourceRefList.Contains(a.SOURCE_REF.Value) && a.SYNC_TYPE_ID == syncTypeID && a.CLIENT_ID == clientID && a.IS_DB_SYNC == false).ToList();
                    for (int i = 0; i < syncList.Count; i++)
                    {
                        syncList[i].IS_DB_SYNC = true;
                        syncList[i].DEVICE_ID = KullaniciVeDepo.Kullanici.DEVICE_ID ?? "";

                    }
                    EFBatchOperation.For(db, db.MMX_CLIENT_SYNC).UpdateAll(syncList, x => x.ColumnsToUpdate(c => c.IS_DB_SYNC, c => c.DEVICE_ID));
                    onay = true;
                }
                else if (operationType == OperationType.SIL)
                {
                    // Deletes, directly in the database through the batch Where/Delete, the rows
                    // already flagged IS_DELETED for these refs, this sync type and this client.
                    var syncList = db.MMX_CLIENT_SYNC.Where(a =>
                        sourceRefList.Contains(a.SOURCE_REF.Value) && a.SYNC_TYPE_ID == syncTypeID &&
                        a.CLIENT_ID == clientID && a.IS_DELETED == true).ToList();
                    EntityFramework.Utilities.EFBatchOperation.For(db, db.MMX_CLIENT_SYNC)
                    .Where(a => sourceRefList.Contains(a.SOURCE_REF.Value) && a.SYNC_TYPE_ID == syncTypeID &&
                                a.CLIENT_ID == clientID && a.IS_DELETED == true).Delete();
                    onay = true;
                }
                else if (operationType == OperationType.TUMUNU_SIL_STOK)
                {
                    // The stock variant clears every deleted-flagged row of sync types 1, 2 and 4
                    // for the client, whatever its source ref. The customer variant below does the
                    // same for sync type 3.
                    List<int> typeID = new List<int>();
                    typeID.Add(1);
                    typeID.Add(2);
                    typeID.Add(4);
                    var syncList = db.MMX_CLIENT_SYNC.Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true && typeID.Contains(a.SYNC_TYPE_ID.Value)).ToList();
                    EntityFramework.Utilities.EFBatchOperation.For(db, db.MMX_CLIENT_SYNC)
                       .Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true &&
                                   typeID.Contains(a.SYNC_TYPE_ID.Value)).Delete();
                    onay = true;
                }
                else if (operationType == OperationType.TUMUNU_SIL_CARI)
                {
                    var syncList = db.MMX_CLIENT_SYNC.Where(a =>
                        a.CLIENT_ID == clientID && a.IS_DELETED == true &&
                        a.SYNC_TYPE_ID == 3).ToList();
                    EntityFramework.Utilities.EFBatchOperation.For(db, db.MMX_CLIENT_SYNC)
                    .Where(a => a.CLIENT_ID == clientID && a.IS_DELETED == true &&
                                a.SYNC_TYPE_ID == 3).Delete();
                    onay = true;
                }
                return onay;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Expects plainText to be a JSON object whose value entry holds base64 ciphertext. It
        /// decrypts that with AES-CBC using the given IV and the key set below, and decodes the
        /// result as UTF-8. PaddingMode.None removes no padding bytes, so any padding stays at the
        /// end of the returned string. Any failure, including a missing value entry, is rethrown as
        /// a plain Exception with a prefixed message.
        /// </summary>
        public string Decrypt(string plainText, string key, byte[] iv)
        {
            try
            {
                string anahtar = "UNUSED_KEY_PLACEHOLDER";
                Encoding text = System.Text.Encoding.UTF8;


                RijndaelManaged aes = new RijndaelManaged();
                aes.KeySize = 256;
                aes.BlockSize = 128;
                aes.Padding = PaddingMode.None;
                aes.Mode = CipherMode.CBC;
                aes.Key = Encoding.UTF8.GetBytes("AES_KEY_PLACEHLD");
                aes.IV = iv;

                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                var data = oSerializer.Deserialize<Dictionary<string, string>>(plainText);
                var decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                byte[] rawCipherBytes = Convert.FromBase64String(data["value"]);
                return text.GetString(decryptor.TransformFinalBlock(rawCipherBytes, 0, rawCipherBytes.Length));

            }
            catch (Exception e)
            {
                throw new Exception("Error decrypting: " + e.Message);
            }


        }
        /// <summary>
        /// Treats the UTF-8 bytes of cipherData directly as ciphertext, not base64. The decryptor
        /// is built from the UTF-8 bytes of keyString and iv. Zero padding means trailing zero
        /// bytes are not stripped from the output. A CryptographicException is written to the
        /// console and yields null; other exceptions propagate.
        /// </summary>
        public string Decrypt2(string cipherData, string keyString, byte[] iv)
        {
            byte[] Key = System.Text.Encoding.UTF8.GetBytes(keyString);
            try
            {
                using (var rijndaelManaged = new RijndaelManaged
                {
                    Key = Encoding.UTF8.GetBytes("AES_KEY_PLACEHLD"),
                    IV = iv,
                    Mode = CipherMode.CBC,
                    Padding = PaddingMode.Zeros
                })
                using (var memoryStream = new MemoryStream(Encoding.UTF8.GetBytes(cipherData)))
                using (var cryptoStream = new CryptoStream(memoryStream, rijndaelManaged.CreateDecryptor(Key, iv), CryptoStreamMode.Read))
                {
                    return new StreamReader(cryptoStream).ReadToEnd();
                }
            }
            catch (CryptographicException e)
            {
                Console.WriteLine("A Cryptographic error occurred: {0}", e.Message);
                return null;
            }
        }

        /// <summary>
        /// Base64-decodes cipherData and decrypts it with AES-CBC and PKCS7 padding. Key and
        /// plaintext both use UTF-16 (Encoding.Unicode): a 16-character keyString yields the
        /// 32-byte key that AES-256 needs, and the decrypted bytes are read back as UTF-16.
        /// </summary>
        public string AesCbcDecrypt(string cipherData, string keyString, byte[] iv)
        {
            Encoding textConverter = Encoding.Unicode;

            byte[] CipherBytes = Convert.FromBase64String(cipherData);

            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            myAes.BlockSize = 128;
            myAes.KeySize = 256;
            myAes.Key = textConverter.GetBytes(keyString);
            myAes.IV = iv;
            myAes.Padding = PaddingMode.PKCS7;
            myAes.Mode = CipherMode.CBC;

            var decryptor = myAes.CreateDecryptor(myAes.Key, myAes.IV);

            byte[] PlainText = decryptor.TransformFinalBlock(CipherBytes, 0, CipherBytes.Length);
            decryptor.Dispose();

            string RealProductsInfo = textConverter.GetString(PlainText);
            return RealProductsInfo;


        }
        /// <summary>
        /// Works like the overload above but with the fixed key and IV that AesCbcEncrypt also
        /// uses, so it turns AesCbcEncrypt's output back into the original string.
        /// </summary>
        public string AesCbcDecrypt(string cipherData)
        {
            Encoding textConverter = Encoding.Unicode;

            byte[] CipherBytes = Convert.FromBase64String(cipherData);

            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            myAes.BlockSize = 128;
            myAes.KeySize = 256;
            myAes.Key = textConverter.GetBytes("AES256_KEY_HERE_");
            myAes.IV = new byte[]
            {
                0x8f, 0x8d, 0x58, 0x59, 0x3c, 0xea, 0x74, 0x56, 0x2e, 0x83, 0x2e, 0x86, 0x17, 0x36, 0x0c, 0x43
            };
            myAes.Padding = PaddingMode.PKCS7;
            myAes.Mode = CipherMode.CBC;

            var decryptor = myAes.CreateDecryptor(myAes.Key, myAes.IV);

            byte[] PlainText = decryptor.TransformFinalBlock(CipherBytes, 0, CipherBytes.Length);
            decryptor.Dispose();

            string RealProductsInfo = textConverter.GetString(PlainText);
            return RealProductsInfo;


        }
        /// <summary>
        /// Encrypts the UTF-16 bytes of deger with AES-CBC and PKCS7 padding under the shared fixed
        /// key and IV, and returns the ciphertext as base64.
        /// </summary>
        public string AesCbcEncrypt(string deger)
        {
            Encoding textConverter = Encoding.Unicode;

            byte[] deger2 = textConverter.GetBytes(deger);

            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            myAes.BlockSize = 128;
            myAes.KeySize = 256;
            myAes.Key = textConverter.GetBytes("AES256_KEY_HERE_");
            myAes.IV = new byte[]
            {
                0x8f, 0x8d, 0x58, 0x59, 0x3c, 0xea, 0x74, 0x56, 0x2e, 0x83, 0x2e, 0x86, 0x17, 0x36, 0x0c, 0x43
            };
            myAes.Padding = PaddingMode.PKCS7;
            myAes.Mode = CipherMode.CBC;

            var encryptor = myAes.CreateEncryptor(myAes.Key, myAes.IV);

            byte[] PlainText = encryptor.TransformFinalBlock(deger2, 0, deger2.Length);
            encryptor.Dispose();

            string RealProductsInfo = Convert.ToBase64String(PlainText);
            return RealProductsInfo;


        }
        /// <summary>
        /// Produces an encrypted time-stamp token. createTs builds the current-time string, which
        /// is encrypted exactly as AesCbcEncrypt(string) does, so AesCbcDecrypt(string) recovers it
        /// for ZamanDamgasiKontrol to check.
        /// </summary>
        public string AesCbcEncrypt()
        {
            Encoding textConverter = Encoding.Unicode;

            byte[] deger = textConverter.GetBytes(createTs());

            AesCryptoServiceProvider myAes = new AesCryptoServiceProvider();
            myAes.BlockSize = 128;
            myAes.KeySize = 256;
            myAes.Key = textConverter.GetBytes("AES256_KEY_HERE_");
            myAes.IV = new byte[]
            {
                0x8f, 0x8d, 0x58, 0x59, 0x3c, 0xea, 0x74, 0x56, 0x2e, 0x83, 0x2e, 0x86, 0x17, 0x36, 0x0c, 0x43
            };
            myAes.Padding = PaddingMode.PKCS7;
            myAes.Mode = CipherMode.CBC;

            var encryptor = myAes.CreateEncryptor(myAes.Key, myAes.IV);

            byte[] PlainText = encryptor.TransformFinalBlock(deger, 0, deger.Length);
            encryptor.Dispose();

            string RealProductsInfo = Convert.ToBase64String(PlainText);
            return RealProductsInfo;


        }

        /// <summary>
        /// Reads a decrypted token in createTs's 11-character layout. Returns true only when the
        /// encoded minute lies strictly within three minutes either side of the server's local
        /// time. The random digit at the end is subtracted from the year, and the stored month
        /// index is raised by one. A short string, a non-digit character or an impossible date
        /// throws inside and gives false. Example: 12940230575 gives offset 5, year digits 29
        /// reduced by 5, month index 02 read as month 3, day 05, hour 14 and minute 37.
        /// </summary>
        public bool ZamanDamgasiKontrol(string zamanDamgasi)
        {
            try
            {

                int sayilar = int.Parse(zamanDamgasi[10].ToString());
                int year = int.Parse("20" + zamanDamgasi.Substring(1, 2)) - sayilar;
                int month = int.Parse(zamanDamgasi.Substring(4, 2)) + 1;
                int day = int.Parse(zamanDamgasi.Substring(7, 2));
                int hour = int.Parse(zamanDamgasi[0].ToString() + zamanDamgasi[3].ToString());
                int minute = int.Parse(zamanDamgasi[6].ToString() + zamanDamgasi[9].ToString());
                DateTime lowerlimit = new DateTime(year, month, day, hour, minute, 0).AddMinutes(-3);
                DateTime upperlimit = new DateTime(year, month, day, hour, minute, 0).AddMinutes(3);
                if (DateTime.Now > lowerlimit && DateTime.Now < upperlimit)
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }

        }
        /// <summary>
        /// Maps each char to one byte by its character code; Convert.ToByte throws
        /// OverflowException for any character above 255. Example: AB gives 65, 66.
        /// </summary>
        public byte[] ToByteArray(String StringToConvert)
        {
            char[] charData = StringToConvert.ToCharArray();
            byte[] bytearray = new byte[charData.Length];
            for (int i = 0; i < charData.Length; i++)
            {
                bytearray[i] = Convert.ToByte(charData[i]);
            }
            return bytearray;
        }

        /// <summary>
        /// Uses the UTF-16 bytes of cipherData as ciphertext, not base64. It decrypts with AES-CBC,
        /// the key set below and the given iv, under Aes's default PKCS7 padding, and reads the
        /// result with StreamReader's default UTF-8 decoding. Errors are not caught.
        /// </summary>
        public string Decrypt4(string cipherData, string keyString, byte[] iv)
        {
            Encoding textConverter = Encoding.Unicode;
            byte[] cipherBytes = textConverter.GetBytes(cipherData);
            string plaintext = null;

            using (Aes aes = Aes.Create())
            {
                aes.Key = Encoding.UTF8.GetBytes("AES_KEY_PLACEHLD");
                aes.IV = iv;
                aes.Mode = CipherMode.CBC;

                // Create a decryptor to perform the stream transform
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);

                // Create the streams used for decryption  
                using (MemoryStream ms = new MemoryStream(cipherBytes))
                {
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            // Read the decrypted text from CryptoStream.
                            plaintext = sr.ReadToEnd();
                            return plaintext;
                        }
                    }

                }
            }

        }
        /// <summary>
        /// Like Decrypt4, except that the key is the UTF-16 bytes of keyString, so a 16-character
        /// key gives 32 bytes. The ciphertext is again the UTF-16 bytes of cipherData, and the
        /// plaintext is read as UTF-8 by the StreamReader.
        /// </summary>
        public string Decrypt5(string cipherData, string keyString, byte[] iv)
        {
            Encoding textConverter = Encoding.Unicode;
            byte[] key = textConverter.GetBytes(keyString);
            byte[] cipherBytes = textConverter.GetBytes(cipherData);
            string plaintext = null;

            // Create an Aes object with the specified Key and IV.  
            using (AesManaged aes = new AesManaged() { Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            {
                // Create a decryptor to perform the stream transform.  
                ICryptoTransform decryptor = aes.CreateDecryptor(key, iv);
                // Create the streams used for decryption.  
                using (MemoryStream ms = new MemoryStream(cipherBytes))
                {
                    using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                    {
                        using (StreamReader sr = new StreamReader(cs))
                        {
                            // Read the decrypted text from the StreamReader  
                            plaintext = sr.ReadToEnd();
                            return plaintext;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Keeps each even-index byte and drops the odd ones, halving the length. For UTF-16LE text
        /// in the single-byte range this removes the zero high bytes, so 65, 0, 66, 0 becomes 65,
        /// 66; an odd final byte is dropped.
        /// </summary>
        private byte[] clearZeros(byte[] bytearray)
        {
            byte[] asd = new byte[bytearray.Length / 2];
            for (int i = 0; i < bytearray.Length / 2; i++)
            {
                asd[i] = bytearray[2 * i];
            }
            return asd;
        }

        /// <summary>
        /// Builds the 11-digit token read by ZamanDamgasiKontrol from local time. It interleaves
        /// the hour and minute digits with a shifted year, a zero-based month and the day.
        /// rnd.Next(1, 9) yields 1 to 8; that digit is added to the year and stored last so the
        /// reader can subtract it again.
        /// </summary>
        public string createTs()
        {
            Random rnd = new Random();
            int RandomSayi = rnd.Next(1, 9);
            DateTime dateTime = DateTime.Now;
            int yil = dateTime.Year + RandomSayi;
            int ay = dateTime.Month - 1;
            int gun = dateTime.Day;
            int saat = dateTime.Hour;
            int dakika = dateTime.Minute;
            // Character positions: 0 hour tens, 1-2 last two digits of the shifted year, 3 hour
            // units, 4-5 month index, 6 minute tens, 7-8 day, 9 minute units, 10 the offset digit.
            // Example: hour 14, minute 37, day 05, month index 02, digit 5 and shifted year digits
            // 29 give 12940230575.
            string sonDeger = basaSifirEkle(saat, 2).Substring(0, 1) + yil.ToString().Substring(2) + basaSifirEkle(saat, 2).Substring(1, 1) + basaSifirEkle(ay, 2) + basaSifirEkle(dakika, 2).Substring(0, 1) + basaSifirEkle(gun, 2) + basaSifirEkle(dakika, 2).Substring(1, 1) + RandomSayi.ToString();
            return sonDeger;
        }
        /// <summary>
        /// Left-pads the decimal form of numara with zeros up to haneSayisi characters, and returns
        /// longer numbers unchanged. Example: 7 with width 2 gives 07, and 123 with width 2 gives
        /// 123.
        /// </summary>
        private string basaSifirEkle(int numara, int haneSayisi)
        {
            string sonuc = "";
            int eksik = haneSayisi - numara.ToString().Length;
            if (eksik >= 0)
            {
                for (int i = 0; i < eksik; i++)
                {
                    sonuc = "0" + sonuc;
                }
            }
            sonuc += numara.ToString();
            return sonuc;
        }
    }


}
