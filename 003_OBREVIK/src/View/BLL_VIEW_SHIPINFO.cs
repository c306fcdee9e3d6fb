/*
 * Exposes shipping-address rows of VW_001_SHIPINFO through the inherited GetAll. The class can
 * return every row or only the rows of one account.
 */
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VIEW_SHIPINFO:BllBaseAbstract<VW_001_SHIPINFO>
    {

        public List<VW_001_SHIPINFO> SevkAdresleri()
        {
            var sevkAdresleri = GetAll().ToList();
            return sevkAdresleri;
        }

        public List<VW_001_SHIPINFO> SevkAdresiGetirCariID(int cariID)
        {
            // Rows are selected by an exact match on CLIENTREF against cariID.
            var sevkAdresi = GetAll(a => a.CLIENTREF == cariID).ToList();

            return sevkAdresi;
        }
    }
}
