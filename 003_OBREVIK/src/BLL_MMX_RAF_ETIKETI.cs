/*
 * Adds and deletes shelf label records, and reuses an unprinted label instead of saving a second
 * one for the same client, stock and unit line.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq;

namespace OBREVIK
{
  public  class BLL_MMX_RAF_ETIKETI:BllBaseAbstract<MMX_RAF_ETIKETI>
    {
        /// <summary>
        /// If an unprinted label with the same CLIENTREF, STOCKREF and UNITLINEREF exists, it is
        /// returned and the argument is not saved. Otherwise the argument is saved and returned.
        /// </summary>
        public MMX_RAF_ETIKETI RafEtiketiEkle(MMX_RAF_ETIKETI etiket)
        {
            MMX_RAF_ETIKETI eklenenEtiket = new BLL_MMX_RAF_ETIKETI().GetAll(a => a.CLIENTREF == etiket.CLIENTREF && a.STOCKREF == etiket.STOCKREF && a.UNITLINEREF == etiket.UNITLINEREF && a.PRINTED==false).FirstOrDefault();
            if (eklenenEtiket==null)
            {
                new BLL_MMX_RAF_ETIKETI().Add(etiket);
                eklenenEtiket = etiket;
            }
            return eklenenEtiket;
        }

        public bool RafEtiketiSil(MV_BY_RAF_ETIKETI etiket)
        {
            bool silindi = false;

            // An ETIKETID of zero or less deletes nothing and returns false.
            if (etiket.ETIKETID>0)
            {
                MMX_RAF_ETIKETI eklenenEtiket = new BLL_MMX_RAF_ETIKETI().GetAll(a => a.ID == etiket.ETIKETID).FirstOrDefault();

                silindi = new BLL_MMX_RAF_ETIKETI().Delete(eklenenEtiket);
            }

          

            return silindi;
        }

    }
}
