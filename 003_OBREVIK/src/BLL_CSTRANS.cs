/*
 * Records one LG_001_01_CSTRANS line that ties a card (CSREF = csRef) to a roll (ROLLREF =
 * csBordroRef) and to cariID, dated today at midnight. STATNO and LINENO_ are both fixed at 1, and
 * the entity is returned after Add.
 */
using OBREVIK.Base;
using MELVEREX.Model;
using System;

namespace OBREVIK
{
    public class BLL_CSTRANS : BllBaseAbstract<LG_001_01_CSTRANS>
    {
        public LG_001_01_CSTRANS CekSenetHareketEkle(
            int csRef, int csBordroRef, short trCode, int cariID, 
            short affectRisk, short? lineExcTyp, string guid)
        {
            LG_001_01_CSTRANS entity = new LG_001_01_CSTRANS();
            entity.DATE_ = DateTime.Parse(DateTime.Now.ToShortDateString());
            entity.CSREF = csRef;
            entity.ROLLREF = csBordroRef;
            entity.TRCODE = trCode;
            entity.ACCOUNTED = 0;
            entity.DEVIR = 0;
            entity.STATUS = 1;
            entity.CARDMD = 5;
            entity.CARDREF = cariID;
            entity.STATNO = 1;
            entity.LINENO_ = 1;
            entity.ACCREF = 0;
            entity.COSTREF = 0;
            entity.CRSACCREF = 0;
            entity.CRSCOSTREF = 0;
            entity.FROMCASH = 0;
            entity.CANCELLED = 0;
            // lineExcTyp is stored as passed, null included; no default is chosen here.
            entity.LINEEXCTYP = lineExcTyp;
            entity.OPSTAT = 0;
            entity.SITEID = 0;
            entity.RECSTATUS = 1;
            entity.ORGLOGICREF = 0;
            entity.PROVLNACCREF = 0;
            entity.PROVLNCOSTREF = 0;
            entity.AFFECTCOLLATRL = 0;
            entity.AFFECTRISK = affectRisk;
            entity.ORGLOGOID = "";
            entity.USEGIRORATE = 0;
            entity.FROMBANK = 0;
            entity.USERAISEDVAL = 0;
            entity.CLACCREF = 0;
            entity.CLCOSTREF = 0;
            // A null or empty guid gets a fresh GUID; any other value is kept.
            entity.GUID = (guid ?? "") == "" ? Guid.NewGuid().ToString() : guid;
            new BLL_CSTRANS().Add(entity);
            return entity;
        }
    }
}
