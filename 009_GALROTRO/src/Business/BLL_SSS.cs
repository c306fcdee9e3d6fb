/*
 * KonuEkleGuncelle adds a topic when its ID is not positive; otherwise it reloads the stored row,
 * copies only KONU onto it, saves it and returns that reloaded row.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SSS : BllBaseAbstract<TBL_SSS>
    {
        public TBL_SSS KonuEkleGuncelle(TBL_SSS konu)
        {
            if (konu.ID <= 0)
            {
                new BLL_SSS().Add(konu);
            }
            else
            {
                var konuAdi = konu.KONU;
                konu = new BLL_SSS().GetAll(a => a.ID == konu.ID).FirstOrDefault();
                if (konu != null)
                    konu.KONU = konuAdi;
                new BLL_SSS().Update(konu);
            }
            return konu;
        }
    }
}
