/*
 * Looks up the integration settings row whose TUR equals the given type ID, returning the first
 * match or null.
 */
using System.Linq;
using OBVOTIX.Model;

namespace GALROTRO.Entegrasyon
{
    public class BLL_API_ENTEGRASYON : BllBaseAbstract<TBL_API_ENTEGRASYON>
    {
        public TBL_API_ENTEGRASYON TurBazliEntegrasyonAyarGetir(short turID)
        {
            return GetAll(m => m.TUR == turID).FirstOrDefault();
        }
    }
}
