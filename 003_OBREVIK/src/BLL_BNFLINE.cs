/*
 * Builds one LG_001_01_BNFLINE bank transaction record from caller-supplied references, amount,
 * texts and extra info, and fills every other column with zero or empty defaults. The current user
 * and warehouse are read first, because the warehouse can override the branch and the user
 * supplies the default CYPHCODE. The creation stamp is taken from the date derived from
 * createdDate, while the modification time comes from the system clock. The record is then passed
 * to Add on a new BLL_BNFLINE instance, and the same object is returned.
 */
using OBREVIK.Base;
using System;
using MELVEREX.Model;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;

namespace OBREVIK
{
    /// <summary>
    /// The generic base is bound to LG_001_01_BNFLINE, the record type this class builds.
    /// </summary>
    public class BLL_BNFLINE : BllBaseAbstract<LG_001_01_BNFLINE>
    {

        /// <summary>
        /// tahsilatEkBilgi must not be null, because its SPECODE and CYPHCODE are read directly.
        /// tutar is written to both AMOUNT and TRNET. A null or empty guid makes the method
        /// generate a new one.
        /// </summary>
        public LG_001_01_BNFLINE BankaHareketEkle(int bankaID, int bankaHesapID, int cariID, int kaynakRef,
          short transferTip, short trCode, short moduleNr, string transferNo,
          double tutar, int cariHareketID, string iban, string aciklama, int salesManRef, short sign, string trdGrp, string docode,
           short affectRisk, SatirEkBilgi tahsilatEkBilgi, double? trnet, short? branch, short? department, DateTime createdDate, int? kayitBilgisi, string guid = "")
        {
            // Kullanici is dereferenced below without a null check, so the returned object must
            // carry a user.
            KullaniciVeDepo depoVekullanici = new BLL_SABIT().KullaniciVeDepoGetir();

            // A set warehouse overrides the caller's branch: a caller passing 3 with warehouse
            // DIVISNR 5 gets BRANCH 5.
            if (depoVekullanici.Depo != null)
                branch = depoVekullanici.Depo.DIVISNR;

            LG_001_01_BNFLINE hareket = new LG_001_01_BNFLINE();
            // This one value feeds DATE_ and every CAPIBLOCK_CREATED field, so the transaction
            // date and creation stamp match.
            DateTime dt = TarihIslemleri.TarihGetir(createdDate, true);

            hareket.BANKREF = bankaID;
            hareket.BNACCREF = bankaHesapID;
            hareket.CLIENTREF = cariID;
            hareket.ACCOUNTREF = 0;
            hareket.CENTERREF = 0;
            hareket.BNACCOUNTREF = 0;
            hareket.BNCENTERREF = 0;
            hareket.VIRMANREF = 0; //Alınmayacak
            hareket.SOURCEFREF = kaynakRef;
            hareket.TRANSREF = 0; //Alınmayacak
            hareket.TRANSTYPE = transferTip;
            hareket.DATE_ = dt;
            hareket.DEPARTMENT = 0;
            // A null department leaves DEPARTMENT at 0; the same pattern applies to branch below.
            if (department != null)
                hareket.DEPARTMENT = department;
            hareket.BRANCH = 0;
            if (branch != null)
                hareket.BRANCH = branch;
            hareket.SIGN = sign;
            hareket.TRCODE = trCode;
            hareket.MODULENR = moduleNr;
            hareket.LINENR = 0; //Alınmayacak
            hareket.SPECODE = tahsilatEkBilgi.SPECODE;
            // The user's code, or "" when it is null, is the fallback. Any extra-info code other
            // than "" replaces it, including a null one, since null is not equal to "".
            hareket.CYPHCODE = depoVekullanici.Kullanici.CYPHCODE ?? "";
            if (tahsilatEkBilgi.CYPHCODE != "")
                hareket.CYPHCODE = tahsilatEkBilgi.CYPHCODE;
            hareket.TRANNO = transferNo;
            // A null document code is stored as an empty string.
            hareket.DOCODE = docode == null ? "" : docode;
            hareket.LINEEXP = aciklama;
            hareket.ACCOUNTED = 0;
            hareket.AMOUNT = tutar;
            hareket.REPORTNET = 0;
            hareket.TRNET = tutar;

            hareket.REPORTRATE = 0;
            hareket.TRRATE = 0;
            hareket.TRCURR = 0;
            hareket.EXTENREF = 0;
            hareket.ACCFICHEREF = 0;
            hareket.PRINTCNT = 0;

            // A null kayitBilgisi is recorded as user 1 for both the created-by and modified-by
            // fields.
            hareket.CAPIBLOCK_CREATEDBY = (short)(kayitBilgisi == null ? 1 : kayitBilgisi);
            hareket.CAPIBLOCK_CREADEDDATE = dt;
            // Hour, minute and second come from dt, not from the current clock.
            hareket.CAPIBLOCK_CREATEDHOUR = short.Parse(dt.Hour.ToString());
            hareket.CAPIBLOCK_CREATEDMIN = short.Parse(dt.Minute.ToString());
            hareket.CAPIBLOCK_CREATEDSEC = short.Parse(dt.Second.ToString());
            hareket.CAPIBLOCK_MODIFIEDBY = (short?)(kayitBilgisi == null ? 1 : kayitBilgisi);
            // Each modified field takes the current clock value when it still reads 0 and is set
            // to 0 otherwise, so it reflects save time rather than dt.
            hareket.CAPIBLOCK_MODIFIEDHOUR = hareket.CAPIBLOCK_MODIFIEDHOUR == 0 ? (short)DateTime.Now.Hour : (short)0;
            hareket.CAPIBLOCK_MODIFIEDMIN = hareket.CAPIBLOCK_MODIFIEDMIN == 0 ? (short)DateTime.Now.Minute : (short)0;
            hareket.CAPIBLOCK_MODIFIEDSEC = hareket.CAPIBLOCK_MODIFIEDSEC == 0 ? (short)DateTime.Now.Second : (short)0;

            hareket.CANCELLED = 0;
            hareket.CLBNBRANCHNO = "";
            hareket.CLBNACCOUNTNO = "";
            hareket.BNTRACKINGNO = "";
            hareket.TRNSTATE = 0;
            hareket.TRADINGGRP = trdGrp;
            hareket.LINEEXCTYP = 0;
            hareket.DISCFLAG = 0;
            hareket.DISCRATE = 0;
            hareket.VATRATE = 0;
            hareket.ARCLOSEAMOUNT = 0;
            hareket.DISCACCREF = 0;
            hareket.DISCCENREF = 0;
            hareket.VATRACCREF = 0;
            hareket.VATRCENREF = 0;
            hareket.PAYMENTREF = 0;
            hareket.BANKPROCTYPE = 0;
            hareket.BANKPROCCODE = 0;
            // Round-tripping through the short date string in the current culture yields today's
            // date at midnight.
            hareket.TRANSDUEDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
            hareket.SITEID = 0;
            hareket.RECSTATUS = 0;
            hareket.ORGLOGICREF = 0;
            hareket.OPSTAT = 0;
            hareket.INFIDX = 0;
            hareket.EXIMFICHENO = "";
            hareket.BNTRANVATINC = 0;
            hareket.BNTRANVATRAT = 0;
            hareket.BNTRANVATACCREF = 0;
            hareket.BNTRANVATCENREF = 0;
            hareket.BNTRANVATTOT = 0;
            hareket.CHEQINFO = "";
            hareket.EXIMINFOREF = 0;
            hareket.EXIMINFOPAR = 0;
            hareket.EXCREREF = 0;
            hareket.CRCARDWZD = 0;
            hareket.COMSTYPE = 0;
            hareket.PROVISIONREF = 0;
            hareket.TRANGRPLINENO = 0;
            hareket.PROJECTREF = 0;
            hareket.TRANGRPNO = "";
            hareket.BANKREFNR = "";
            hareket.CUSTOMDOCNR = "";
            hareket.DABLNREF = 0;
            hareket.AFFECTCOLLATRL = 0;
            hareket.COLLATROLLREF = 0;
            hareket.COLLATTRNREF = 0;
            hareket.COLLATCARDREF = 0;
            hareket.GRPFIRMTRANS = 0;
            // Only this flag, the references, amount, texts and salesman come from the caller; the
            // surrounding zeros are fixed defaults.
            hareket.AFFECTRISK = affectRisk;
            hareket.BNCRSOURCE = 0;
            hareket.BNCRREF = 0;
            hareket.BNCRLNTYPE = 0;
            hareket.ORGLOGOID = "";
            hareket.CSTRANSREF = 0;
            hareket.REFLECTED = 0;
            hareket.REFLACCFICHEREF = 0;
            hareket.IBAN = iban;
            hareket.BANKBRANCHS = "";
            hareket.BANKACCOUNTS = "";
            hareket.COSTOWNER = 0;
            hareket.COSTACCOUNT = "";
            hareket.COSTACCREF = 0;
            hareket.COSTTOT = 0;
            hareket.BSMVTOT = 0;
            hareket.BNTRCOSTACCREF = 0;
            hareket.BNTRCOSTCENREF = 0;
            hareket.BNBSMVACCREF = 0;
            hareket.BNBSMVCENREF = 0;
            hareket.REPCOSTTOT = 0;
            hareket.REPBSMVTOT = 0;
            hareket.TRCOSTTOT = 0;
            hareket.TRBSMVTOT = 0;
            hareket.CLTRCURR = 0;
            hareket.CLTRRATE = 0;
            hareket.CLTRNET = 0;
            hareket.SALESMANREF = salesManRef;
            hareket.BNINTACCREF = 0;
            hareket.BNINTCENREF = 0;
            hareket.BNKKDFACCREF = 0;
            hareket.BNKKDFCENREF = 0;
            hareket.BNFINCOSTACCREF = 0;
            hareket.BNFINCOSTCENREF = 0;
            hareket.DBS = 0;
            // Links this bank line to the caller's current-account line.
            hareket.CLFLINEREF = cariHareketID;
            hareket.KKBLOCKEDREF = 0;
            hareket.CLFICHEREF = 0;
            hareket.CRELETTERREF = 0;
            hareket.OFFERREF = 0;
            hareket.BNTRANCOSTTOTINC = 0;
            hareket.CRCARDFCREF = 0;
            hareket.CCPAYTRREF = 0;
            hareket.EMFLINEREF = 0;
            // null and "" both produce a fresh GUID string; any other value is kept as given.
            hareket.GUID = (guid ?? "") == "" ? System.Guid.NewGuid().ToString() : guid;
            // Uses today at midnight, the same as TRANSDUEDATE, independent of createdDate.
            hareket.DOCDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
            // The save goes through a separate new instance, and the object passed to Add is the
            // one returned.
            new BLL_BNFLINE().Add(hareket);

            return hareket;
        }

    }
}
