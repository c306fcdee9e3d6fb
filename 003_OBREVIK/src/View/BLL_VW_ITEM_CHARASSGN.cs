using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Malzemelere atanmış özellikler (VW_001_ITEM_CHARASSGN: Logo CHARASGN, özellik ve değer adlarıyla).</summary>
    public class BLL_VW_ITEM_CHARASSGN : BllBaseAbstract<VW_001_ITEM_CHARASSGN>
    {
        /// <summary>
        /// Returns the characteristics assigned to the item, in their LINENR order.
        /// </summary>
        public List<VW_001_ITEM_CHARASSGN> GetirUrunID(int urunID)
        {
            // Sorted by LINENR so the characteristics come back in their assignment order.
            return GetAll(a => a.ITEMREF == urunID).OrderBy(a => a.LINENR).ToList();
        }
    }
}
