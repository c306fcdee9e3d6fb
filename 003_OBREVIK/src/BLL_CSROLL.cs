/*
 * Builds and saves one LG_001_01_CSROLL row for cariID from the passed total, currency values,
 * fisNo and trdGrp. It also uses the current user's CYPHCODE and fixed defaults for the other
 * columns it sets. The trailing parameters have defaults, so callers may omit aciklama,
 * affectRisk, branch and department. The entity is returned right after Add.
 */
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;

namespace OBREVIK
{
    public class BLL_CSROLL : BllBaseAbstract<LG_001_01_CSROLL>
    {
        public LG_001_01_CSROLL CekSenetBordro(
            int cariID, short trCode, int kalanGunSayisi, 
            double tutar, int salesManRef,
            string fisNo, string trdGrp, double trNet, double? trRate, 
            short? trCurr, int? kayitBilgisi, string guid, string aciklama = null,
            short affectRisk = 0, short? branch = 0, short? department = 0)
        {
            // The user record is read only for CYPHCODE; a null value becomes an empty string.
            KullaniciVeDepo firmaDepoKullanici = new BLL_SABIT().KullaniciVeDepoGetir();
            LG_001_01_CSROLL entity = new LG_001_01_CSROLL();
            entity.CARDREF = cariID;
            entity.CENTERREF = 0;
            entity.ROLLNO = fisNo;
            entity.SPECODE = "";
            entity.CYPHCODE = firmaDepoKullanici.Kullanici.CYPHCODE ?? "";
            // Going through the short date string drops the time, so DATE_ is today at midnight.
            entity.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());
            entity.TRCODE = trCode;
            entity.BRANCH = 0;
            // An explicit null and the default of 0 both leave BRANCH and DEPARTMENT at 0.
            if (branch != null)
                entity.BRANCH = branch;
            entity.DEPARTMENT = 0;
            if (department != null)
                entity.DEPARTMENT = department;
            entity.DESTBRANCH =0;
            entity.DESTDEPARTMENT = 0;
            entity.CARDMD = 5;
            entity.PROCTYPE = 0;
            entity.ONEPAYLINE = 0;
            entity.FROMCASH = 0;
            entity.ACCOUNTED = 0;
            // AVERAGEAGE takes kalanGunSayisi exactly as passed; it is not computed here.
            entity.AVERAGEAGE = kalanGunSayisi;
            // DOCCNT is fixed at 1.
            entity.DOCCNT = 1;
            entity.PRINTCNT = 0;
            entity.TOTAL = tutar;
            // Without currency data, TRCURR falls back to 0 and TRRATE to 1.
            entity.TRCURR = trCurr == null ? 0 : trCurr;
            entity.TRRATE = trRate == null ? 1 : trRate;
            entity.TRNET = trNet;
            entity.REPORTRATE = 0;
            entity.REPORTNET = 0;
            // A null aciklama is stored as an empty string in GENEXP1.
            entity.GENEXP1 = aciklama == null ? "" : aciklama;
            entity.GENEXP2 = "";
            entity.GENEXP3 = "";
            entity.GENEXP4 = "";
            entity.ACCFICHEREF = 0;
            entity.CASHTRANSREF = 0;
            entity.ACCREF = 0;
            // When kayitBilgisi is null, both CREATEDBY and MODIFIEDBY become 1; otherwise it is
            // cast to short.
            entity.CAPIBLOCK_CREATEDBY = kayitBilgisi == null ? 1 : (short?)kayitBilgisi;
            entity.CAPIBLOCK_CREADEDDATE = DateTime.Now;
            entity.CAPIBLOCK_CREATEDHOUR = short.Parse(DateTime.Now.Hour.ToString());
            entity.CAPIBLOCK_CREATEDMIN = short.Parse(DateTime.Now.Minute.ToString());
            entity.CAPIBLOCK_CREATEDSEC = short.Parse(DateTime.Now.Second.ToString());
            entity.CAPIBLOCK_MODIFIEDBY = kayitBilgisi == null ? 1 : (short?)kayitBilgisi;
            // Each modified-time field takes the current value only if it already reads 0 on the
            // new entity; otherwise it is set to 0.
            entity.CAPIBLOCK_MODIFIEDHOUR = entity.CAPIBLOCK_MODIFIEDHOUR == 0 ? (short?)DateTime.Now.Hour : 0;
            entity.CAPIBLOCK_MODIFIEDMIN = entity.CAPIBLOCK_MODIFIEDMIN == 0 ? (short?)DateTime.Now.Minute : 0;
            entity.CAPIBLOCK_MODIFIEDSEC = entity.CAPIBLOCK_MODIFIEDSEC == 0 ? (short?)DateTime.Now.Second : 0;
            entity.CANCELLED = 0;
            entity.CANCELLEDACC = 0;
            entity.TRADINGGRP = trdGrp;
            entity.GENEXCTYP = 3;
            entity.LINEEXCTYP = 0;
            entity.TEXTINC = 0;
            entity.SITEID = 0;
            entity.RECSTATUS = 1;
            entity.ORGLOGICREF = 0;
            entity.WFSTATUS = 0;
            entity.OPSTAT = 0;
            entity.INFIDX = 0;
            entity.PROJECTREF = 0;
            entity.AFFECTCOLLATRL = 0;
            entity.COLLATROLLREF = 0;
            entity.GRPFIRMTRANS = 0;
            entity.AFFECTRISK = affectRisk;
            entity.BNCREREF = 0;
            entity.ORGLOGOID = "";
            entity.FROMBANK = 0;
            entity.DEGACTIVE = 0;
            entity.DEGCURR = 0;
            entity.DEGCURRRATE = 0;
            entity.APPROVE = 0;
            entity.DEGACTIVE2 = 0;
            entity.DEGCURR2 = 0;
            entity.DEGCURRRATE2 = 0;
            entity.SALESMANREF = salesManRef;
            // A null or empty guid gets a fresh GUID; any other value is kept.
            entity.GUID = (guid ?? "") == "" ? Guid.NewGuid().ToString() : guid;
            new BLL_CSROLL().Add(entity);
            return entity;
        }
    }
}
