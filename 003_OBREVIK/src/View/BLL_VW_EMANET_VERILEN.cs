/*
 * Returns the VW_001_01_EMANET_VERILEN rows whose CLIENTREF equals the given account ID, as a
 * list.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_EMANET_VERILEN : BllBaseAbstract<VW_001_01_EMANET_VERILEN>
    {
        public List<VW_001_01_EMANET_VERILEN> GetirCariID(int cariID)
        {
            var sonuc = GetAll(a => a.CLIENTREF == cariID).ToList();

            return sonuc;
        }
    }
}
