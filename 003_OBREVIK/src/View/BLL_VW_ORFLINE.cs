using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Sipariş satırları (VW_001_01_ORFLINE: Logo sipariş satırları, malzeme ve birim adlarıyla).</summary>
    public class BLL_VW_ORFLINE : BllBaseAbstract<VW_001_01_ORFLINE>
    {
        /// <summary>
        /// Returns the order's lines in line-number order.
        /// </summary>
        public List<VW_001_01_ORFLINE> DetaylarGetirBelgeId(int belgeID)
        {
            return GetAll(a => a.ORDFICHEREF == belgeID).OrderBy(a => a.LINENO_).ToList();
        }

        /// <summary>Carinin kapanmamış (CLOSED = 0) sipariş satırlarından sevk edilmemiş miktarı kalanlar.</summary>
        public List<VW_001_01_ORFLINE> SevkedilmemisSiparisler(int cariID)
        {
            // Keeps only LINETYPE 0 lines with an open quantity. For example, 10 ordered and 4
            // shipped stays in the list, while 10 of 10 shipped drops out. The oldest orders come
            // first.
            return GetAll(a => a.CLIENTREF == cariID && a.CLOSED == 0 && a.LINETYPE == 0 && a.AMOUNT > a.SHIPPEDAMOUNT)
                   .OrderBy(a => a.DATE_).ThenBy(a => a.ORDFICHEREF).ThenBy(a => a.LINENO_).ToList();
        }
    }
}
