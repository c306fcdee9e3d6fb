/*
 * Looks up the cash-register licence row by its registry number.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_LISANS_YAZARKASA : BllBaseAbstract<VW_LISANS_YAZARKASA>
    {
        public VW_LISANS_YAZARKASA YazarkasaServisAdresGetir(string okcSicil)
        {

            var sonuc = new BLL_VIEW_LISANS_YAZARKASA().GetAll(a => a.YAZARKASA_SICIL_NO == okcSicil).FirstOrDefault();

            // With no match, a new entity with an empty SERVIS_ADRESI is returned instead of null,
            // so callers can read the address without a null check.
            if (sonuc == null)
            {
                sonuc = new VW_LISANS_YAZARKASA();
                sonuc.SERVIS_ADRESI = "";
            }

            return sonuc;
        }
    }
}
