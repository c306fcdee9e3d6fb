/*
 * Builds, stores and returns one LG_001_01_CLFICHE header row for a transaction amount.
 * CariFisKaydet first reads the current user and depot through BLL_SABIT, which supply the branch
 * and the default cipher code. It then derives the document time with TarihIslemleri.TarihGetir
 * and puts the amount on the debit or credit side. The remaining columns are filled with fixed
 * defaults or caller values before the row is added through a new BLL_CLFICHE.
 */
using System;

using System.Data.Entity;

using MELVEREX.Model;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;
using OBREVIK.Base;

namespace OBREVIK
{
 public class BLL_CLFICHE : BllBaseAbstract<LG_001_01_CLFICHE>
 {
  public LG_001_01_CLFICHE CariFisKaydet(short trCode, double islemTutari, bool tahsilat, int cariID,
   int bankaHesapID, string fisNo,
   int salesManRef, string trdGrp
   , int kayitBilgisi, short affectRisk = 1, SatirEkBilgi ekBilgi =
   null, short department = 0, string aciklama = ""
   , DateTime? createdDate = null, string guid = ""
   )
  {

   LG_001_01_CLFICHE clfiche = new LG_001_01_CLFICHE();

   // The branch stays 0 when no depot is returned; otherwise it takes the depot's DIVISNR. BRANCH
   // is set to 0 below and then overwritten with this value.
   short? branch = 0;

   KullaniciVeDepo depo = new BLL_SABIT().KullaniciVeDepoGetir();

   if (depo.Depo != null)
    branch = depo.Depo.DIVISNR;


   clfiche.FICHENO = fisNo;
   DateTime docTime = TarihIslemleri.TarihGetir(createdDate, true);
   clfiche.DATE_ = docTime;
   clfiche.DOCODE = "";
   clfiche.TRCODE = trCode;
   clfiche.SPECCODE = ekBilgi != null ? ekBilgi.SPECODE : "";

   // A null user cipher code becomes an empty string; a nonempty CYPHCODE in ekBilgi replaces it.
   clfiche.CYPHCODE = depo.Kullanici.CYPHCODE == null ? "" : depo.Kullanici.CYPHCODE;
   if (ekBilgi != null && ekBilgi.CYPHCODE != "")
    clfiche.CYPHCODE = ekBilgi.CYPHCODE;

   clfiche.BRANCH = 0;
   clfiche.DEPARTMENT = department;
   clfiche.GENEXP1 = aciklama;

   clfiche.GENEXP2 = "";
   clfiche.GENEXP3 = "";
   clfiche.GENEXP4 = "";
   clfiche.BRANCH = branch;

   // The report amount is the amount divided by the rate when ekBilgi carries one, so 1000 at rate
   // 20 gives 50; otherwise it equals islemTutari.
   double repIslemTutar = ekBilgi != null && ekBilgi.CURR_RATE.HasValue ? islemTutari / ekBilgi.CURR_RATE.Value : islemTutari;


   // A tahsilat puts the amount in CREDIT and REPCREDIT, otherwise in DEBIT and REPDEBIT; the
   // opposite side is always zero.
   if (tahsilat)//tahsilat
   {
    clfiche.DEBIT = 0; //- 1 ödemi
    clfiche.CREDIT = islemTutari; //+
    clfiche.REPCREDIT = repIslemTutar; //+
    clfiche.REPDEBIT = 0; //- 

   }//cariKapCodeAlacak
   else//cariKapCodeBorc
   {
    clfiche.DEBIT = islemTutari; //+
    clfiche.CREDIT = 0; //- 2 borc
    clfiche.REPDEBIT = repIslemTutar; //+
    clfiche.REPCREDIT = 0; //-
   }

   // TIME is set again further down from CAPIBLOCK_CREADEDDATE, which holds this same docTime.
   clfiche.TIME = Ortak.ZamanGetir(docTime);

   clfiche.CAPIBLOCK_CREATEDBY = (short)kayitBilgisi;

   clfiche.CAPIBLOCK_CREADEDDATE = docTime;
   clfiche.CAPIBLOCK_CREATEDHOUR = short.Parse(docTime.Hour.ToString());
   clfiche.CAPIBLOCK_CREATEDMIN = short.Parse(docTime.Minute.ToString());
   clfiche.CAPIBLOCK_CREATEDSEC = short.Parse(docTime.Second.ToString());

   clfiche.CAPIBLOCK_MODIFIEDBY = (short)kayitBilgisi;

   // Each modified field that still reads 0 takes the current clock value; any other value is
   // reset to 0.
   clfiche.CAPIBLOCK_MODIFIEDHOUR = clfiche.CAPIBLOCK_MODIFIEDHOUR == 0 ? (short)DateTime.Now.Hour : (short)0;
   clfiche.CAPIBLOCK_MODIFIEDMIN = clfiche.CAPIBLOCK_MODIFIEDMIN == 0 ? (short)DateTime.Now.Minute : (short)0;
   clfiche.CAPIBLOCK_MODIFIEDSEC = clfiche.CAPIBLOCK_MODIFIEDSEC == 0 ? (short)DateTime.Now.Second : (short)0;

   clfiche.ACCOUNTED = 0;
   clfiche.INVOREF = 0;
   clfiche.CASHACCREF = 0;
   clfiche.CASHCENREF = 0;
   clfiche.PRINTCNT = 0;

   clfiche.CANCELLED = 0;
   clfiche.CANCELLEDACC = 0;
   clfiche.ACCFICHEREF = 0;
   clfiche.GENEXCTYP = 1;
   // Without ekBilgi, LINEEXCTYP keeps whatever value the new entity already has.
   clfiche.LINEEXCTYP = ekBilgi != null ? ekBilgi.LINEEXCTYP : clfiche.LINEEXCTYP;

   clfiche.TEXTINC = 0;
   clfiche.SITEID = 0;
   clfiche.RECSTATUS = 1;
   clfiche.ORGLOGICREF = 0;
   clfiche.WFSTATUS = 0;
   clfiche.TIME = Ortak.ZamanGetir(clfiche.CAPIBLOCK_CREADEDDATE.Value);

   //Mevcut cari
   clfiche.CLCARDREF = cariID;

   clfiche.BANKACCREF =bankaHesapID;

   clfiche.BNACCREF = 0;
   clfiche.BNCENTERREF = 0;

   clfiche.TRADINGGRP = trdGrp; //işcelem ticaret grubu
   clfiche.POSCOMMACCREF = 0;
   clfiche.POSCOMMCENREF = 0;
   clfiche.POINTCOMMACCREF = 0;
   clfiche.POINTCOMMCENREF = 0;
   clfiche.PROJECTREF = 0;
   clfiche.STATUS = 0;
   clfiche.WFLOWCRDREF = 0;
   clfiche.ORGLOGOID = "";
   clfiche.AFFECTCOLLATRL = 0;

   clfiche.GRPFIRMTRANS = 0;
   clfiche.AFFECTRISK = affectRisk;

   clfiche.POSTERMINALNR = 0;
   // This is empty when there is no ekBilgi or its terminal number is null.
   clfiche.POSTERMINALNUM = ekBilgi == null || ekBilgi.POSTERMINALNUM==null? "" : ekBilgi.POSTERMINALNUM;
   clfiche.APPROVE = 0;

   clfiche.SALESMANREF = salesManRef;

   clfiche.CSTRANSREF = 0;
   // A null or empty guid is replaced by a freshly generated one.
   clfiche.GUID = (guid == null || guid == "") ? Guid.NewGuid().ToString() : guid;
   clfiche.DEVIR = 0;

   // The returned object is the same instance that was passed to Add.
   new BLL_CLFICHE().Add(clfiche);
   return clfiche;
  }
 }
}
