/*
 * Creates and saves one LG_001_01_KSLINES line from the caller's values, a SatirEkBilgi extra-info
 * object and the current user's settings. It fills nearly every column: some from arguments, some
 * from the extra info, stamps from the system clock, and zero or empty string for the rest. It
 * then persists the line through the inherited Add. The current user and depot are fetched from
 * BLL_SABIT before any field is set, and the user's record is read later for the cypher code.
 */
using System;

namespace OBREVIK
{
    public class BLL_KSLINE : BllBaseAbstract<MELVEREX.Model.LG_001_01_KSLINES>
    {
        /// <summary>
        /// Arguments such as TRCODE, fisNo, transBaslik, aciklama, sign, trdGrp and salesManRef are
        /// copied as given. The returned object is the same instance that was saved.
        /// </summary>
        public MELVEREX.Model.LG_001_01_KSLINES KasaHareketEkle(int kasaID, short TRCODE, string transBaslik, double islemTutari, int transRef, string aciklama, string fisNo, int salesManRef, short sign, string trdGrp, string docode, MELVEREX.Entities.SatirEkBilgi tahsilatEkBilgi, double? trNet, short? branch, short? department, DateTime createdDate, int kayitBilgisi, string guid = "")
        {
            var kullaniciBilgi = new OBREVIK.Base.BLL_SABIT().KullaniciVeDepoGetir();

            // When a depot is present, its DIVISNR replaces the branch argument, even if the
            // caller passed one.
            if (kullaniciBilgi.Depo != null)
                branch = kullaniciBilgi.Depo.DIVISNR;

            MELVEREX.Model.LG_001_01_KSLINES satir = new MELVEREX.Model.LG_001_01_KSLINES();

            satir.CARDREF = kasaID;
            satir.TRCODE = TRCODE;
            satir.FICHENO = fisNo;
            satir.CUSTTITLE = transBaslik;
            satir.AMOUNT = islemTutari;
            // LINEEXCTYP picks the net column: 1 puts trNet (or islemTutari when trNet is null)
            // into REPORTNET and zeroes TRNET; any other value does the reverse. For example,
            // LINEEXCTYP 1, trNet null and islemTutari 250 give REPORTNET 250 and TRNET 0.
            satir.REPORTNET = tahsilatEkBilgi.LINEEXCTYP == 1 ? trNet ?? islemTutari : 0;
            satir.TRNET = tahsilatEkBilgi.LINEEXCTYP != 1 ? trNet ?? islemTutari : 0;
            satir.CAPIBLOCK_CREADEDDATE = DateTime.Now;
            // DATE_ comes from the caller's createdDate passed through TarihGetir, while
            // CAPIBLOCK_CREADEDDATE records the wall clock, so the two can differ.
            satir.DATE_ = DorsaRel.TarihIslemleri.TarihGetir(createdDate, true);
            satir.RECSTATUS = 1;
            satir.TRANSREF = transRef;
            satir.VCARDREF = 0;
            satir.ACCREF = 0;
            satir.CENTERREF = 0;
            satir.CSACCREF = 0;
            satir.CSCENTERREF = 0;
            satir.HOUR_ = short.Parse(DateTime.Now.Hour.ToString());
            satir.MINUTE_ = short.Parse(DateTime.Now.Minute.ToString());
            // BRANCH and DEPARTMENT default to 0 and are overwritten only when a non-null value is
            // available.
            satir.BRANCH = 0;

            if (branch != null) satir.BRANCH = branch;

            satir.DEPARTMENT = 0;

            if (department != null) satir.DEPARTMENT = department;

            satir.DESTBRANCH = 0;
            satir.DESTDEPARTMENT = 0;
            satir.SPECODE = tahsilatEkBilgi.SPECODE;
            // The extra-info CYPHCODE wins unless it is the empty string; otherwise the user's
            // code is used, or empty when that is null.
            satir.CYPHCODE = kullaniciBilgi.Kullanici.CYPHCODE ?? "";

            if (tahsilatEkBilgi.CYPHCODE != "")
                satir.CYPHCODE = tahsilatEkBilgi.CYPHCODE;

            satir.LINEEXP = aciklama;
            // Rates follow the same LINEEXCTYP split as the net amounts, with a missing CURR_RATE
            // read as 1.0.
            satir.REPORTRATE = tahsilatEkBilgi.LINEEXCTYP != 1 ? 0 : tahsilatEkBilgi.CURR_RATE ?? 1.0D;
            satir.TRRATE = tahsilatEkBilgi.LINEEXCTYP == 1 ? 0 : tahsilatEkBilgi.CURR_RATE ?? 1.0D;
            satir.TRCURR = tahsilatEkBilgi.CURRENCY ?? 0;
            satir.SIGN = sign;
            satir.ACCOUNTED = 0;
            satir.CANCELLED = 0;
            satir.ACCFICHEREF = 0;
            satir.PRINTCNT = 0;
            satir.CAPIBLOCK_CREATEDHOUR = short.Parse(DateTime.Now.Hour.ToString());
            satir.CAPIBLOCK_CREATEDMIN = short.Parse(DateTime.Now.Minute.ToString());
            satir.CAPIBLOCK_CREATEDSEC = short.Parse(DateTime.Now.Second.ToString());
            satir.CAPIBLOCK_CREATEDBY = (short)kayitBilgisi;
            satir.CAPIBLOCK_MODIFIEDBY = (short)kayitBilgisi;
            satir.CAPIBLOCK_MODIFIEDHOUR = (satir.CAPIBLOCK_MODIFIEDHOUR == 0) ? (short)DateTime.Now.Hour : (short)0;
            satir.CAPIBLOCK_MODIFIEDMIN = (satir.CAPIBLOCK_MODIFIEDMIN == 0) ? (short)DateTime.Now.Minute : (short)0;
            satir.CAPIBLOCK_MODIFIEDSEC = (satir.CAPIBLOCK_MODIFIEDSEC == 0) ? (short)DateTime.Now.Second : (short)0;
            satir.CANCELLEDACC = 0;
            satir.GENEXCTYP = 0;
            satir.LINEEXCTYP = tahsilatEkBilgi.LINEEXCTYP;
            satir.TRADINGGRP = trdGrp;
            satir.TEXTINC = 0;
            satir.SITEID = 0;
            satir.ORGLOGICREF = 0;
            satir.WFSTATUS = 0;
            satir.GPOPTYPE = 0;
            satir.GPINCOMETACRAT = 0.0D;
            satir.GPFUNDSHARERAT = 0.0D;
            satir.GPPLATE = "";
            satir.GPTAXACC = 0;
            satir.GPFUNDACC = 0;
            satir.GPADDR = "";
            satir.SMMVATRATE = 0;
            satir.SMMVATACREF = 0;
            satir.SMMVATCENTREF = 0;
            satir.SMMDOCODE = "";
            satir.INFIDX = 0;
            satir.TRANGRPNO = "";
            satir.TRANGRPLINENO = 0;
            satir.ORGLOGOID = "";
            satir.VATINC = 0;
            satir.VATRAT = 0.0D;
            satir.VATACCREF = 0;
            satir.VATTOT = 0.0D;
            satir.PROJECTREF = 0;
            satir.CSTRANSREF = 0;
            satir.STATUS = 0;
            satir.WFLOWCRDREF = 0;
            satir.AFFECTCOLLATRL = 0;
            satir.GRPFIRMTRANS = 0;
            satir.TRANNO = "";
            // A null docode is stored as the empty string.
            satir.DOCODE = docode == null ? "" : docode;
            satir.AFFECTRISK = 0;
            satir.REFLECTED = 0;
            satir.REFLACCFICHEREF = 0;
            satir.CANCELLEDREFLACC = 0;
            satir.TAXNR = "";
            satir.APPROVE = 0;
            satir.TCKNO = "";
            satir.ISPERSCOMP = 0;
            satir.EXIMTYPE = 0;
            satir.EXIMFILEREF = 0;
            satir.EXIMPROCNR = 0;
            satir.EIDISTFLNNR = 0;
            satir.EISRVDSTTYP = 0;
            satir.EXIMDISTTYP = 0;
            satir.SALESMANREF = salesManRef;
            // A null or empty guid gets a newly generated one, so a caller can pass an existing
            // identifier or omit it.
            satir.GUID = (guid ?? "") == "" ? Guid.NewGuid().ToString() : guid;
            satir.OFFERREF = 0;
            satir.EMFLINEREF = 0;
            satir.CANDEDUCT = 0;
            satir.DEDUCTIONPART1 = 0;
            satir.DEDUCTIONPART2 = 0;
            satir.UNDERDEDUCTLIMIT = 0;
            satir.VATDEDUCTRATE = 0.0D;
            satir.VATDEDUCTACCREF = 0;
            satir.VATDEDUCTOTHACCREF = 0;
            satir.VATDEDUCTCENREF = 0;
            satir.VATDEDUCTOTHCENREF = 0;
            satir.CANTCREDEDUCT = 0;
            // Round-tripping the short date string leaves today's date at midnight; both
            // conversions use the current culture.
            satir.DOCDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
            satir.CLTRCURR = 0;
            satir.CLTRRATE = 0.0D;
            satir.CLTRNET = 0.0D;
            satir.BRUTAMOUNT = 0.0D;
            satir.NETAMOUNT = 0.0D;
            satir.BRUTAMOUNTTR = 0.0D;
            satir.NETAMOUNTTR = 0.0D;
            satir.BRUTAMOUNTREP = 0.0D;
            satir.NETAMOUNTREP = 0.0D;
            satir.CRCARDWZD = 0;
            // This runs after the earlier zero, so PROJECTREF ends up as the extra-info PROJE_ID.
            satir.PROJECTREF = tahsilatEkBilgi.PROJE_ID;
            BLL_KSLINE bllKasaSatir = new BLL_KSLINE();

            // Saving goes through a separate BLL_KSLINE instance's inherited Add.
            bllKasaSatir.Add(satir);

            return satir;
        }
    }
}
