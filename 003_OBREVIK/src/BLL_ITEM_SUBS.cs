/*
 * Lists every LG_001_ITEMSUBS row whose MAINITEMREF equals the given item reference, or an empty
 * list.
 */
using System.Linq;
using System.Collections.Generic;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_ITEM_SUBS : BllBaseAbstract<LG_001_ITEMSUBS>
    {
        public List<LG_001_ITEMSUBS> GetirUrunID(int urunID)
        {
            return GetAll(a => a.MAINITEMREF == urunID).ToList();
        }
    }
}
