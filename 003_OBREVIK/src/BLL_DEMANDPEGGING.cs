/*
 * Creates a demand pegging record that links a demand line to a stock transaction line.
 */
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK
{
    public class BLL_DEMANDPEGGING : BllBaseAbstract<LG_001_01_DEMANDPEGGING>
    {
        /// <summary>
        /// If no demand line has LOGICALREF equal to demandlineRef, nothing is written. Otherwise
        /// the record takes DEMANDFICHEREF from that demand line. It takes the item, unit, child
        /// reference and met amounts from the stock line hareket. DEMANDLINEREF is demandlineRef,
        /// CHILDTYPE is 2, RECSTATUS is 1, and the other fields are 0.
        /// </summary>
        public void Ekle(int demandlineRef, int childType, LG_001_01_STLINE hareket)
        {
            LG_001_01_DEMANDLINE destekStok = new BLL_TALEP_HAREKET().GetAll(a => a.LOGICALREF == demandlineRef).FirstOrDefault();

            if (destekStok != null)
            {
                LG_001_01_DEMANDPEGGING demandpegging = new LG_001_01_DEMANDPEGGING();
                demandpegging.BOMMASTERREF = 0;
                demandpegging.DETLINE = 0;
                // The main and regular unit, item and amount fields all receive the same values
                // from the stock line.
                demandpegging.UNITREF = hareket.UOMREF;
                demandpegging.VARIANTREF = 0;
                demandpegging.MAINVARIANTREF = 0;
                demandpegging.DEMANDFICHEREF = destekStok.DEMANDFICHEREF;
                demandpegging.PARENTREF = 0;
                demandpegging.BOMREVREF = 0;
                demandpegging.CHILDREF = hareket.LOGICALREF;
                demandpegging.CHILDTYPE = 2;
                demandpegging.CLIENTREF = 0;
                demandpegging.DEMANDLINEREF = demandlineRef;
                demandpegging.FICHETYPE = 0;
                demandpegging.ITEMALTER = 0;
                demandpegging.ITEMREF = hareket.STOCKREF;
                demandpegging.LINENO_ = 0;
                demandpegging.LINETYPE = 0;
                demandpegging.MAINITEMREF = hareket.STOCKREF;
                demandpegging.MAINMEETAMNT = hareket.AMOUNT;
                demandpegging.MAINUNITREF = hareket.UOMREF;
                demandpegging.MEETAMNT = hareket.AMOUNT;
                demandpegging.ORDPERIOD = 0;
                demandpegging.ORGLOGICREF = 0;
                demandpegging.PARENTREF = 0;
                demandpegging.PARENTTYPE = 0;
                demandpegging.PAYPLANREF = 0;
                demandpegging.PREVLINENO = 0;
                demandpegging.PREVLINEREF = 0;
                demandpegging.PRICE = 0;
                demandpegging.PROJECTREF = 0;
                demandpegging.RECSTATUS = 1;
                demandpegging.SITEID = 0;
                Add(demandpegging);
            }

        }
    }
}
