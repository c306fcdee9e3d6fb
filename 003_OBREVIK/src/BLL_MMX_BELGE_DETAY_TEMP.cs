/*
 * Reads temporary document detail rows through the shared base repository, filtered by the header
 * reference under which they were stored.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace OBREVIK
{
    public class BLL_MMX_BELGE_DETAY_TEMP : BllBaseAbstract<MMX_001_01_BELGE_DETAY_TEMP>
    {
        public List<MMX_001_01_BELGE_DETAY_TEMP> GetirTeklifID(int teklifID)
        {
            // Returns an empty list when no detail row carries that reference.
            return GetAll(a => a.ORDFICHEREF == teklifID).ToList();
        }
    }
}
