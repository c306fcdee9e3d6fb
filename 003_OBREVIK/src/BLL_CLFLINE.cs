/*
 * Builds, stores and returns one LG_001_01_CLFLINE transaction line. The branch and the default
 * cipher code come from BLL_SABIT's current user and depot. Rates, nets and currency come from
 * ekBilgi and the amount arguments. Text fields are cut to fixed lengths, and most other columns
 * get zero defaults. The audit fields are set twice: first to placeholders, then to kayitBilgisi
 * and the current clock time just before the row is added through a new BLL_CLFLINE.
 */
using System;

using System.Data.Entity;

using MELVEREX.Model;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;
using OBREVIK.Base;

namespace OBREVIK
{
 public partial class BLL_CLFLINE : BllBaseAbstract<LG_001_01_CLFLINE>
 {
  /// <summary>
  /// Cari hareket ekler.
  /// </summary> 
  public LG_001_01_CLFLINE CariHareketEkle(double islemTutari, int cariID,
      short trCode, int kaynakRef, string tranNo, string docode, short moduleNr,
      string aciklama, double bankTrRate, double bankTrNet, short sign, int bankAccRef, int salesManRef,
      DateTime islemTarihi, MELVEREX.Entities.SatirEkBilgi ekBilgi
      , double? trNet
      , short? affectRisk, int kayitBilgisi, string bacthnum = "", string creditno = "",
   string approvenum = "", short department = 0, string guid = "")
  {
   LG_001_01_CLFLINE clFline = new LG_001_01_CLFLINE();
   // The branch stays 0 when no depot is returned; otherwise it takes the depot's DIVISNR.
   short? branch = 0;

   KullaniciVeDepo depo = new BLL_SABIT().KullaniciVeDepoGetir();

   if (depo.Depo != null)
    branch = depo.Depo.DIVISNR;

   clFline.BRANCH = branch;
   clFline.AMOUNT = islemTutari;
   clFline.CLIENTREF = cariID;
   // Only DATE_ passes through TarihGetir. FTIME, the created fields, MONTH_ and YEAR_ use
   // islemTarihi as given.
   clFline.DATE_ = TarihIslemleri.TarihGetir(islemTarihi, true);
   clFline.TRCODE = trCode;
   clFline.SOURCEFREF = kaynakRef;
   clFline.FTIME = Ortak.ZamanGetir(islemTarihi);
   clFline.MODULENR = moduleNr;
   clFline.SIGN = sign;
   clFline.TRANNO = tranNo;

    // ekBilgi must be non-null because it is dereferenced without a check. With LINEEXCTYP 1, the
    // rate and net go to REPORTRATE and REPORTNET, and TRRATE and TRNET are zero; any other value
    // reverses this. A null rate counts as 1, and a null trNet falls back to islemTutari. Example:
    // LINEEXCTYP 2, no rate, no trNet and amount 500 give TRRATE 1 and TRNET 500, with both report
    // fields 0.
    clFline.REPORTRATE = ekBilgi.LINEEXCTYP == 1 ? ekBilgi.CURR_RATE ?? 1 : 0;
    clFline.TRRATE = ekBilgi.LINEEXCTYP == 1 ? 0 : ekBilgi.CURR_RATE ?? 1;
    clFline.REPORTNET = ekBilgi.LINEEXCTYP == 1 ? trNet ?? islemTutari : 0;
    clFline.TRNET = ekBilgi.LINEEXCTYP != 1 ? trNet ?? islemTutari : 0; 

   clFline.CLACCREF = 0;
   clFline.CLCENTERREF = 0;
   clFline.CASHCENTERREF = 0;
   clFline.CASHACCOUNTREF = 0;
   clFline.VIRMANREF = 0;
   clFline.DEPARTMENT = department;

   clFline.LINENR = 0;
   clFline.ACCOUNTED = 0;

   // A null currency is stored as 0.
   clFline.TRCURR = ekBilgi.CURRENCY ?? 0;
   clFline.EXTENREF = 0;

   clFline.PAYDEFREF = 0;
   clFline.ACCFICHEREF = 0;
   clFline.PRINTCNT = 0;
   // This 1 is a placeholder; CAPIBLOCK_CREATEDBY is overwritten with kayitBilgisi before the row
   // is added.
   clFline.CAPIBLOCK_CREATEDBY = 1;

   clFline.CAPIBLOCK_CREADEDDATE = islemTarihi;
   clFline.CAPIBLOCK_CREATEDHOUR = short.Parse(islemTarihi.Hour.ToString());
   clFline.CAPIBLOCK_CREATEDMIN = short.Parse(islemTarihi.Minute.ToString());
   clFline.CAPIBLOCK_CREATEDSEC = short.Parse(islemTarihi.Second.ToString());

   clFline.CAPIBLOCK_MODIFIEDBY = 0;
   // These zeros guarantee that the checks near the end take the current clock hour, minute and
   // second.
   clFline.CAPIBLOCK_MODIFIEDHOUR = 0;
   clFline.CAPIBLOCK_MODIFIEDMIN = 0;
   clFline.CAPIBLOCK_MODIFIEDSEC = 0;

   clFline.CANCELLED = 0;
   clFline.TRGFLAG = 0;
   clFline.LINEEXCTYP = ekBilgi.LINEEXCTYP;

   clFline.ONLYONEPAYLINE = 0;
   clFline.DISCFLAG = 0;
   clFline.DISCRATE = 0;

   clFline.VATRATE = 0;
   clFline.CASHAMOUNT = 0;
   clFline.DISCACCREF = 0;
   clFline.DISCCENREF = 0;
   clFline.VATRACCREF = 0;
   clFline.VATRCENREF = 0;

   clFline.PAYMENTREF = 0;
   clFline.VATAMOUNT = 0;

   clFline.SITEID = 0;
   clFline.RECSTATUS = 1;
   clFline.ORGLOGICREF = 0;
   clFline.INFIDX = 0;
   clFline.POSCOMMACCREF = 0;
   clFline.POSCOMMCENREF = 0;
   clFline.POINTCOMMACCREF = 0;
   clFline.POINTCOMMCENREF = 0;

   clFline.CLPRJREF = 0;

   clFline.STATUS = 0;
   clFline.EXIMFILEREF = 0;
   clFline.EXIMPROCNR = 0;

   clFline.MONTH_ = short.Parse(islemTarihi.Month.ToString());
   clFline.YEAR_ = short.Parse(islemTarihi.Year.ToString());

   clFline.FUNDSHARERAT = 0;
   clFline.AFFECTCOLLATRL = 0;
   clFline.GRPFIRMTRANS = 0;
   clFline.REFLVATACCREF = 0;
   clFline.REFLVATOTHACCREF = 0;

   clFline.AFFECTRISK = affectRisk;
   clFline.BATCHNR = 0;
   clFline.APPROVENR = 0;
   clFline.EUVATSTATUS = 0;
   clFline.EXIMTYPE = 0;
   clFline.EIDISTFLNNR = 0;

   clFline.EISRVDSTTYP = 0;
   clFline.EIDISTFLNNR = 0;

   clFline.SALESMANREF = salesManRef;
   clFline.BANKACCREF = bankAccRef;

   clFline.BNACCREF = 0;
   clFline.INSTALREF = 0;
   clFline.DEVIR = 0;
   clFline.DEVIRMODULENR = 0;
   clFline.OFFERREF = 0;
   clFline.RETCCFCREF = 0;
   clFline.EMFLINEREF = 0;

   clFline.FROMEXCHDIFF = 0;

   clFline.CANDEDUCT = 0;
   clFline.DEDUCTIONPART1 = 0;
   clFline.DEDUCTIONPART2 = 0;
   clFline.UNDERDEDUCTLIMIT = 0;
   clFline.VATDEDUCTCENREF = 0;
   clFline.VATDEDUCTOTHACCREF = 0;
   clFline.VATDEDUCTOTHCENREF = 0;
   clFline.CANTCREDEDUCT = 0;

   clFline.SPECODE = ekBilgi.SPECODE;

   // An empty string is used when the depot or the user is missing; a nonempty CYPHCODE in ekBilgi
   // replaces it.
   clFline.CYPHCODE = (depo == null ? null : depo.Kullanici == null ? null : depo.Kullanici.CYPHCODE) ?? "";
   if (ekBilgi.CYPHCODE != "")
    clFline.CYPHCODE = ekBilgi.CYPHCODE;

   clFline.DOCODE = docode;

   // Long text is cut to the first 50 characters, so a 60-character description loses its last 10.
   // aciklama has no default and must be non-null.
   clFline.LINEEXP = aciklama.Length > 50 ? aciklama.Substring(0, 50) : aciklama;
   clFline.TRADINGGRP = "";

   clFline.CHEQINFO = "";
   // Card, batch and approval numbers are cut to 24, 16 and 16 characters.
   clFline.CREDITCNO = creditno.Length > 24 ? creditno.Substring(0, 24) : creditno;

   clFline.BATCHNUM = bacthnum.Length > 16 ? bacthnum.Substring(0, 16) : bacthnum;
   clFline.APPROVENUM = approvenum.Length > 16 ? approvenum.Substring(0, 16) : approvenum;


   clFline.ORGLOGOID = "";
   clFline.EXIMDISTTYP = 0;
   clFline.BNCENTERREF = 0;
   clFline.VATDEDUCTRATE = 0;
   clFline.VATDEDUCTACCREF = 0;
   // A null or empty guid is replaced by a freshly generated one.
   clFline.GUID = (guid == "" || guid == null) ? System.Guid.NewGuid().ToString() : guid;
   clFline.PAIDINCASH = 0;
   clFline.BRUTAMOUNT = 0;
   clFline.NETAMOUNT = 0;
   clFline.BRUTAMOUNTTR = 0;
   clFline.NETAMOUNTTR = 0;

   clFline.BRUTAMOUNTREP = 0;
   clFline.NETAMOUNTREP = 0;
   clFline.BNLNTRCURR = 0;
   clFline.BNLNTRRATE = bankTrRate;
   clFline.BNLNTRNET = bankTrNet;
   // DOCDATE is today's date with the time dropped, obtained by formatting and reparsing under the
   // current culture; it does not depend on islemTarihi.
   clFline.DOCDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
   clFline.CAPIBLOCK_CREATEDBY = (short)kayitBilgisi;
   clFline.CAPIBLOCK_MODIFIEDBY = (short)kayitBilgisi;
   // Each field was zeroed above, so each takes the current clock value here.
   clFline.CAPIBLOCK_MODIFIEDHOUR = clFline.CAPIBLOCK_MODIFIEDHOUR == 0 ? (short)DateTime.Now.Hour : (short)0;
   clFline.CAPIBLOCK_MODIFIEDMIN = clFline.CAPIBLOCK_MODIFIEDMIN == 0 ? (short)DateTime.Now.Minute : (short)0;
   clFline.CAPIBLOCK_MODIFIEDSEC = clFline.CAPIBLOCK_MODIFIEDSEC == 0 ? (short)DateTime.Now.Second : (short)0;
   new BLL_CLFLINE().Add(clFline);

   
   // The returned object is the same instance that was passed to Add.
   return clFline;
  }
 }
}
