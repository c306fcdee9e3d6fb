/*
 * Reads, saves and deletes contract detail rows, using an ID below 1 to tell new rows from
 * existing ones.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
  public  class BLL_MMX_SOZLESME_DETAY:BllBaseAbstract<MMX_SOZLESME_DETAY>
    {

        public List<MMX_SOZLESME_DETAY>GetirSozlesmeID(int sozlesmeID)
        {
            // Passing -1 drops the filter and returns the details of every contract.
            return new BLL_MMX_SOZLESME_DETAY().GetAll(a => sozlesmeID==-1?true:a.SOZLESME_ID==sozlesmeID).ToList();

        }

        public MMX_SOZLESME_DETAY GetirSozlesmeDetayID(int sozlesmeDetayID)
        {
            return new BLL_MMX_SOZLESME_DETAY().GetAll(a => a.ID == sozlesmeDetayID).FirstOrDefault();

        }

        public MMX_SOZLESME_DETAY SozlesmeDetayEkleGuncelle(MMX_SOZLESME_DETAY sozlesmeDetay)
        {
            // An ID of 0 or less adds the row, and any other ID updates it. The argument is
            // returned either way.
            if (sozlesmeDetay.ID<1)
            {
                new BLL_MMX_SOZLESME_DETAY().Add(sozlesmeDetay);
            }
            else
            {
                new BLL_MMX_SOZLESME_DETAY().Update(sozlesmeDetay);
            }

            return sozlesmeDetay;
        }

        public int SozlesmeDetaySil(int sozlesmeDetayID)
        {
            int dondurulecek = 1;
            // Deletes through a stub holding only the ID and always returns 1.
            new BLL_MMX_SOZLESME_DETAY().Delete(new MMX_SOZLESME_DETAY(){ID=sozlesmeDetayID });
            return dondurulecek;
        }

    }
}
