/*
 * Lists temporary document rows whose STATUS is in statusIdList and whose SALESMANREF is in the
 * second list, where -1 matches any salesman.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_BELGE_TEMP : BllBaseAbstract<VW_MMX_001_01_BELGE_TEMP>
    {
        public List<VW_MMX_001_01_BELGE_TEMP> Listele(List<short> statusIdList, List<int> satisElemaniIdsList)
        {
            return GetAll(a => statusIdList.Contains(a.STATUS.Value) && (satisElemaniIdsList.Contains(-1) || satisElemaniIdsList.Contains((int)a.SALESMANREF))).ToList();
        }
    }
}
