/*
 * Deletes demand lines and applies order quantities to them, updating each line's met amount and
 * STATUS.
 */
using MELVEREX;
using MELVEREX.Model;
using MELVEREX.Entities.Objects;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
  public  class BLL_TALEP_HAREKET:BllBaseAbstract<LG_001_01_DEMANDLINE>
    {
        /// <summary>
        /// A fisID above 0 deletes every line of that fiche and ignores talepHareketID. Otherwise
        /// only the line with that ID is deleted, through a stub.
        /// </summary>
        public void TalepHareketSil(int fisID,int talepHareketID)
        {
           if (fisID>0)
            {
                List<LG_001_01_DEMANDLINE> tfh = new BLL_TALEP_HAREKET().GetAll(a => a.DEMANDFICHEREF == fisID).ToList();
                foreach (var th in tfh)
                {
                    new BLL_TALEP_HAREKET().Delete(th);
                }
            }
           else
            {
                new BLL_TALEP_HAREKET().Delete(new LG_001_01_DEMANDLINE() { LOGICALREF = talepHareketID});
            }
        }
        public void TalepHareketGuncelle(LS_SiparisDetay siparisDetay)
        {
            LG_001_01_DEMANDLINE td = new BLL_TALEP_HAREKET().GetAll(a => a.LOGICALREF == siparisDetay.DEMAND_LINE_REF).FirstOrDefault();

            if (td!=null)
            {
                short talepDurum = 2;

                // The order amount is added to MEETAMNT and capped at AMOUNT. For example, AMOUNT
                // 10 with 6 met and an order of 7 gives 13, which is capped to 10 and sets STATUS
                // 3.
                td.MEETAMNT = td.MEETAMNT.GetValueOrDefault() + siparisDetay.AMOUNT.GetValueOrDefault();
                   
                if (td.MEETAMNT > td.AMOUNT)
                {
                    td.MEETAMNT = td.AMOUNT;
                }

                if (td.MEETAMNT >= td.AMOUNT)
                {
                    talepDurum = 3;
                }

                // STATUS ends as 1 when nothing is met, 3 when the line is fully met, and 2
                // otherwise. With a null AMOUNT both comparisons are false, so STATUS stays 2
                // unless the met amount is 0.
                if (td.MEETAMNT == 0)
                {
                    talepDurum = 1;
                }

                td.STATUS = talepDurum;
                this.Update(td);
            }
           
        }

    }
}
