/*
 * Returns the VW_001_SLSCLREL rows whose SALESMANREF equals the given reference, as a list.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VIEW_SLSCLREL : BllBaseAbstract<VW_001_SLSCLREL>
    {
        public List<VW_001_SLSCLREL> GetirSlsmanRef(int slsmanRef)
        {
            var sonuc = GetAll(a => a.SALESMANREF == slsmanRef).ToList();

            return sonuc;
        }

        
    }
}
