/*
 * Loads the BOMLINE records whose ITEMREF is in the given ID list and whose LINETYPE is 4,
 * returned as a list.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace OBREVIK
{
    public class BLL_BOMLINE : BllBaseAbstract<LG_001_BOMLINE>
    {
        public List<LG_001_BOMLINE> GetirAnaUrunIdList(List<int> anaUrunIDList)
        {
            return GetAll(a => anaUrunIDList.Contains(a.ITEMREF.Value) && a.LINETYPE == 4).ToList();
        } 
    }
}
