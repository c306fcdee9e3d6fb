/*
 * Lists, saves and deletes the detail lines of a salesman target, linked to it by HEDEF_ID.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public class BLL_MMX_PLASIYER_HEDEF_DETAY : BllBaseAbstract<MMX_PLASIYER_HEDEF_DETAY>
    {
        public List<MMX_PLASIYER_HEDEF_DETAY> PlasiyerHedefDetaylari(int hedefID)
        {
            // Returns every detail for one target; an unknown ID gives an empty list.
            var result = GetAll(a => a.HEDEF_ID == hedefID).ToList();

            return result;
        }

        public void PlasiyerHedefDetaySil(int plasiyerHedefDetayID)
        {
            // Deletes by key alone, using a stub with only ID set.
            Delete(new MMX_PLASIYER_HEDEF_DETAY()
            {
                ID = plasiyerHedefDetayID
            });
        }
        public MMX_PLASIYER_HEDEF_DETAY EkleGuncelle(MMX_PLASIYER_HEDEF_DETAY plasiyerHedefDetay)
        {
            // An ID above zero updates, anything else adds; the same instance is returned either
            // way.
            if (plasiyerHedefDetay.ID > 0)
            {
                Update(plasiyerHedefDetay);
            }
            else
            {
                Add(plasiyerHedefDetay);
            }

            return plasiyerHedefDetay;
        }
    }
}
