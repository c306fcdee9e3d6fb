/*
 * Lists VW_001_MMX_CLIENT_LOCATION_DETAILS rows, optionally narrowed by document number and
 * location type.
 */
using System.Linq;
using MELVEREX.Model;
using System.Collections.Generic;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_CLIENT_GEO_POS_DETAILS : BllBaseAbstract<VW_001_MMX_CLIENT_LOCATION_DETAILS>
    {
        public List<VW_001_MMX_CLIENT_LOCATION_DETAILS> Listele(string belgeNo, int konumTuru)
        {
            // An empty belgeNo or a konumTuru below 1 turns that filter off; with both off, every
            // row is returned.
            var gelen = new BLL_VW_MMX_CLIENT_GEO_POS_DETAILS().GetAll(a => (belgeNo == string.Empty ? true : a.ISLEM_BELGE_NO == belgeNo) && (konumTuru < 1 ? true : a.ISLEM_KONUM_TURU_ID == konumTuru)).ToList();
            return gelen;
        }
    }
}
