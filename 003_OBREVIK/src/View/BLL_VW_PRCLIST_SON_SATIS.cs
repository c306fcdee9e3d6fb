/*
 * Looks up a single VW_001_01_PRCLIST_SON_SATIS row by CLIENTCODE, CARDREF and UOMREF through the
 * inherited GetAll filter.
 */
using MELVEREX.Model;
using System.Data.Common;
using System.Linq;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_PRCLIST_SON_SATIS : BllBaseAbstract<VW_001_01_PRCLIST_SON_SATIS>
    {
        public VW_001_01_PRCLIST_SON_SATIS GetirUrunCariID(string cariKod, int urunID, int miktarBirimDetayID)
        {
            // All three keys must match exactly, and FirstOrDefault returns null when no row
            // matches, so callers must handle a missing result.
            return new BLL_VW_PRCLIST_SON_SATIS().GetAll(a => a.CLIENTCODE == cariKod && a.CARDREF == urunID && a.UOMREF == miktarBirimDetayID).FirstOrDefault();
        }
    }
}
