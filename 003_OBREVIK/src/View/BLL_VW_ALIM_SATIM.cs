/*
 * Returns rows of VW_001_01_ALIM_SATIM filtered by salesman through the inherited GetAll predicate
 * overload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_ALIM_SATIM : BllBaseAbstract<VW_001_01_ALIM_SATIM>
    {
        public List<VW_001_01_ALIM_SATIM> GetAlimSatimRaporu(int satisElemanID, List<int> satisElemanIdList = null)
        {
            if (satisElemanIdList == null)
            {
                satisElemanIdList = new List<int>();
            }

            // A non-empty list wins and satisElemanID is then ignored. With an empty list, -1
            // returns every row and any other value returns only rows with that SALESMANREF.
            return GetAll(a =>
                        (satisElemanIdList.Count > 0 ? satisElemanIdList.Contains(a.SALESMANREF) : satisElemanID == -1 ? true : a.SALESMANREF == satisElemanID )
                        ).ToList();
        }
    }
}
