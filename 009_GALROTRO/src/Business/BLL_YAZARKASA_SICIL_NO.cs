/*
 * GetirSicilNo returns the first TBL_YAZARKASA_SICIL_KDV_KISIM row whose SICIL_NO equals the given
 * value exactly, or null when none matches.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_YAZARKASA_SICIL_KDV_KISIM : BllBaseAbstract<TBL_YAZARKASA_SICIL_KDV_KISIM>
    {
        public TBL_YAZARKASA_SICIL_KDV_KISIM GetirSicilNo(string sicilNo)
        {
            var sicilBilgisi = new BLL_YAZARKASA_SICIL_KDV_KISIM().GetAll(a=>a.SICIL_NO == sicilNo).FirstOrDefault();
            return sicilBilgisi;
        }
    }
}
