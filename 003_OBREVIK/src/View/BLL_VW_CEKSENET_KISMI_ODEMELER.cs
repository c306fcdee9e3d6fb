/*
 * Lists VW_001_01_CEKSENET_KISMI_ODEMELER rows with the given CSREF.
 */
using MELVEREX.Model;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_CEKSENET_KISMI_ODEMELER : BllBaseAbstract<VW_001_01_CEKSENET_KISMI_ODEMELER>
    {
        public List<VW_001_01_CEKSENET_KISMI_ODEMELER> Listele(int csID)
        {
            // A csID of -1 turns off the CSREF filter and returns every row.
            var sonuc = GetAll(a => 
            csID == -1 ? true :
            a.CSREF == csID).ToList();

            return sonuc;
        }
    }
}
