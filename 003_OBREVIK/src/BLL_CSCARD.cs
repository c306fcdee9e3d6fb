/*
 * Builds one LG_001_01_CSCARD row from the call arguments, the CekSenetBilgi details and the
 * current user's CYPHCODE, sets the other columns it touches to fixed defaults, and saves it
 * through Add. When fisNo is longer than eight characters, the row is first stored with PORTFOYNO
 * "-1". A second write then changes PORTFOYNO to "X" followed by its LOGICALREF. The same entity
 * instance is returned after these writes.
 */
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;

namespace OBREVIK
{
    public class BLL_CSCARD : BllBaseAbstract<LG_001_01_CSCARD>
    {
        public LG_001_01_CSCARD CekSenetGirisi(
            short durum, string seriNo, string bankaAdi, string baslik, 
            double tutar, short tip, int salesManRef,
            string fisNo, string trdGrp, CekSenetBilgi csBilgi, short affectRisk, double trNet, short? trCurr, double? trRate, short? branch, string guid)
        {
            // The user record is read only for CYPHCODE; a null CYPHCODE is stored as an empty
            // string.
            KullaniciVeDepo firmaDepoKullanici = new BLL_SABIT().KullaniciVeDepoGetir();
            LG_001_01_CSCARD entity = new LG_001_01_CSCARD();
            entity.DOC = tip;
            entity.CURRSTAT = durum; // durum cari hesap kartı tipi -> 1 karşılıksız evrak, 3 portföyde, 4 ciro edilmiş
            entity.OURBANKREF = 0;
            entity.PORTFOYNO = fisNo;
            // SERINO keeps the full fisNo even when PORTFOYNO is replaced below, so the row still
            // carries the number that was passed in.
            entity.SERINO = fisNo;
            entity.BANKNAME = csBilgi.cekBankaAdi;
            entity.SPECODE = "";
            entity.CYPHCODE = firmaDepoKullanici.Kullanici.CYPHCODE ?? "";
            entity.CITY = "";
            entity.OWING = csBilgi.borclu;
            entity.KEFIL = "";
            entity.MUHABIR = csBilgi.muhabirSube;
            entity.BRANCH = 0;
            // BRANCH stays 0 unless a branch value is passed.
            if (branch != null)
                entity.BRANCH = branch;
            entity.DUEDATE = csBilgi.vadeTarihi;
            // Going through the short date string drops the time part, so SETDATE is today at
            // midnight; for example, 14:35 becomes 00:00 of the same day.
            entity.SETDATE = DateTime.Parse(DateTime.Now.ToShortDateString());
            entity.STAMP = 0;
            entity.AMOUNT = tutar;
            // Without currency data, TRCURR falls back to 0 and TRRATE to 1.
            entity.TRCURR = trCurr == null ? 0 : trCurr;
            entity.TRRATE = trRate == null ? 1 : trRate;
            entity.TRNET = trNet;
            entity.REPORTRATE = 0;
            entity.REPORTNET = 0;
            entity.RISKUPDATE = 0;
            entity.DEVIR = 0;
            entity.INUSE = 1;
            entity.EXTENREF = 0;
            entity.CAPIBLOCK_CREATEDBY = 1;
            entity.CAPIBLOCK_CREADEDDATE = DateTime.Now;
            // The time parts are taken from the stored CAPIBLOCK_CREADEDDATE rather than a new
            // DateTime.Now, so hour, minute and second always match that timestamp.
            entity.CAPIBLOCK_CREATEDHOUR = short.Parse(entity.CAPIBLOCK_CREADEDDATE.Value.Hour.ToString());
            entity.CAPIBLOCK_CREATEDMIN = short.Parse(entity.CAPIBLOCK_CREADEDDATE.Value.Minute.ToString());
            entity.CAPIBLOCK_CREATEDSEC = short.Parse(entity.CAPIBLOCK_CREADEDDATE.Value.Second.ToString());
            entity.CAPIBLOCK_MODIFIEDBY = 0;
            entity.CAPIBLOCK_MODIFIEDHOUR = 0;
            entity.CAPIBLOCK_MODIFIEDMIN = 0;
            entity.CAPIBLOCK_MODIFIEDSEC = 0;
            entity.COLLREPRATE = 0;
            entity.COLLTRRATE = 0;
            entity.CANCELLED = 0;
            // Only whether trCurr is null matters: trCurr 0 still gives 2, and null gives 0.
            entity.LINEEXCTYP = trCurr == null ? short.Parse("0") : short.Parse("2"); // pb işlemi yapılıyor ise 2, yapılmıyor ise 0
            entity.TEXTINC = 0;
            entity.SITEID = 0;
            entity.RECSTATUS = 0;
            entity.ORGLOGICREF = 0;
            entity.WFSTATUS = 0;
            entity.BNBRANCHNO = csBilgi.cekBankaSube;
            entity.BNACCOUNTNO = csBilgi.cekHesapNO;
            entity.DEPTADDR1 = "";
            entity.DEPTADDR2 = "";
            entity.DEPTCITY = "";
            entity.DEPTCITYCODE = "";
            entity.DEPTCOUNTRY = "";
            entity.DEPTCOUNTRYCODE = "";
            entity.DEPTPOSTCODE = "";
            entity.DEPTTELNRS1 = "";
            entity.DEPTTELNRS2 = "";
            entity.DEPTFAXNR = "";
            entity.DEPTTOWN = "";
            entity.DEPTTOWNCODE = "";
            entity.DEPTDISTRICT = "";
            entity.DEPTDISTRICTCODE = "";
            entity.OPSTAT = 0;
            entity.PRINTCNT = 0;
            entity.NEWSERINO = csBilgi.seriNo;
            entity.PROJECTREF = 0;
            entity.TELCODES1 = "";
            entity.TELCODES2 = "";
            entity.FAXCODE = "";
            entity.AFFECTCOLLATRL = 0;
            entity.COLLATROLLREF = 0;
            entity.COLLATCARDREF = 0;
            entity.AFFECTRISK = affectRisk; // devir evraklarda riski etkileyip etkilemeyeceğini gösterir
            entity.GIROREPRATE = 0;
            entity.GIROTRRATE = 0;
            entity.ORGLOGOID = "";
            entity.GIROAMOUNT = 0;
            entity.GIROREPNET = 0;
            entity.USEGIRORATE = 0;
            entity.TAXNR = "";
            entity.IBAN = csBilgi.cekIBAN;
            entity.TRADINGGRP = trdGrp;
            entity.USERAISEDVAL = 0;
            entity.RAISEDVALAMOUNT = 0;
            entity.RAISEDVALREPNET = 0;
            entity.SALESMANREF = salesManRef;
            entity.SUBDURATION = 0;
            entity.DEGACTIVE = 0;
            entity.DEGCURR = 0;
            entity.DEGCURRRATE = 0;
            entity.CIRO = csBilgi.ciro;
            entity.KEFIL2 = "";
            // A null or empty guid gets a fresh GUID; any other value is kept as given.
            entity.GUID = (guid ?? "") == "" ? Guid.NewGuid().ToString() : guid;
            entity.OFFERREF = 0;
            // PORTFOYNO is capped at eight characters, so a longer fisNo such as "123456789" (9
            // characters) is swapped for the marker "-1" before saving.
            if (entity.PORTFOYNO.Length > 8)
                entity.PORTFOYNO = "-1";
            new BLL_CSCARD().Add(entity);
            // Only the marker case needs a second write. PORTFOYNO becomes "X" plus LOGICALREF as
            // it reads after Add, so a LOGICALREF of 5021 gives "X5021", which Update then stores.
            if (entity.PORTFOYNO == "-1")
            {
                entity.PORTFOYNO = "X" + entity.LOGICALREF.ToString();
                new BLL_CSCARD().Update(entity);
            }
            return entity;
        }
        
    }
}
