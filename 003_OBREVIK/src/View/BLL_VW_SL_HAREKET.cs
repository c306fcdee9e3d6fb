/*
 * Returns every VW_001_01_SL_HAREKET row as a list, with no filtering.
 */
using MELVEREX.Model;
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
    public class BLL_VW_SL_HAREKET : BllBaseAbstract<VW_001_01_SL_HAREKET>
    {
        public List<VW_001_01_SL_HAREKET> GetSeriLotHareketRaporu()
        {
            // GetAll is called with no predicate, so the full set is loaded, and the list grows
            // with the view.
            return GetAll().ToList();
        }
    }
}
