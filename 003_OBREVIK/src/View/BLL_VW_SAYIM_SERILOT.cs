/*
 * Searches VW_001_01_SAYIM_SERILOT rows by SERI_LOT_CODE, AMBAR_NO and SLTYPE, and each of the
 * three filters can be switched off.
 */
using MELVEREX.Model;
using System;
using System.Data.Common;
using System.Linq;
using System.Collections.Generic;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_SAYIM_SERILOT : BllBaseAbstract<VW_001_01_SAYIM_SERILOT>
    {
        public List<VW_001_01_SAYIM_SERILOT> Ara(string aranan, short depoId, short slType)
        {
            // An empty aranan, or -1 for depoId or slType, turns that filter off. The code test is
            // an exact match, not a substring search.
            return GetAll(a => (aranan == String.Empty ? true : a.SERI_LOT_CODE == aranan) &&
                               (depoId == -1 ? true : a.AMBAR_NO == depoId) &&
                               (slType == -1 ? true : a.SLTYPE == slType)
            ).ToList();
        }

    }
}
