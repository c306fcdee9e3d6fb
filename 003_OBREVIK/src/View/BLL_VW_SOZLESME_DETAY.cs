/*
 * Fetches the VW_001_SOZLESME_DETAY rows whose SOZLESME_ID equals the given value.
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
    public class BLL_VW_SOZLESME_DETAY : BllBaseAbstract<VW_001_SOZLESME_DETAY>
    {
        public List<VW_001_SOZLESME_DETAY> GetirSozlesmeID(int sozlesmeID)
        {
            // Passing -1 makes the predicate true for every row, so all rows come back instead of
            // one SOZLESME_ID's.
            return new BLL_VW_SOZLESME_DETAY().GetAll(a => sozlesmeID == -1 ? true : a.SOZLESME_ID == sozlesmeID).ToList();
        }
    }
}
