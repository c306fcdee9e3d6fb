/*
 * Ensures that a given CLCARDREF has a LG_001_01_CLCOLLATRLRISK row. RiskEkle looks for an
 * existing row with that reference. Only when none is found does it insert a new row with RISKTYPE
 * 1 and every other total, limit and flag set to zero.
 */
using System.Linq;
using System.Data.Entity;

using MELVEREX.Model;
using MELVEREX.Entities;
using OBREVIK.DorsaRel;

namespace OBREVIK
{
 public class BLL_CLCOLLATRLRISK : BllBaseAbstract<LG_001_01_CLCOLLATRLRISK>
 {
  public void RiskEkle(int cariID)
  {
   // This existence check makes repeat calls for the same ID do nothing.
   if (new BLL_CLCOLLATRLRISK().GetAll(a => a.CLCARDREF == cariID).FirstOrDefault() == null)
   {

    LG_001_01_CLCOLLATRLRISK risk = new LG_001_01_CLCOLLATRLRISK();
    risk.CLCARDREF = cariID;
    // RISKTYPE is the only field given a nonzero value.
    risk.RISKTYPE = 1;
    risk.RISKOVER = 0;
    risk.ORDRISKOVER = 0;
    risk.DESPRISKOVER = 0;
    risk.USEREPRISK = 0;
    risk.PCOLLATRLTOTAL = 0;
    risk.REPPCOLLATRLTOTAL = 0;
    risk.SCOLLATRLTOTAL = 0;
    risk.REPSCOLLATRLTOTAL = 0;
    risk.RISKTOTAL = 0;
    risk.REPRISKTOTAL = 0;
    risk.DESPRISKTOTAL = 0;
    risk.REPDESPRISKTOTAL = 0;
    risk.RISKLIMIT = 0;
    risk.REPRISKLIMIT = 0;
    risk.RISKBALANCED = 0;
    risk.REPRISKBALANCED = 0;
    risk.ORDRISKTOTAL = 0;
    risk.REPORDRISKTOTAL = 0;
    risk.ORDRISKTOTALSUGG = 0;
    risk.REPORDRISKTOTALSUGG = 0;
    risk.RISKFACTOR = 0;
    risk.SEPARATECSRISKTOTAL = 0;
    risk.CSRISKOVER = 0;
    risk.CSRISKTOTAL = 0;
    risk.REPCSRISKTOTAL = 0;
    new BLL_CLCOLLATRLRISK().Add(risk);
   }

  }
 }
}
