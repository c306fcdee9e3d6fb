/*
 * Data access for TBL_UYGULAMA_PAKET using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_UYGULAMA_PAKET : BllBaseAbstract<TBL_UYGULAMA_PAKET>
    {
        public BLL_UYGULAMA_PAKET()
        {
        }
    }
}
