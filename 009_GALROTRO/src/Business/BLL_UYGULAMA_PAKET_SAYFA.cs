/*
 * Data access for TBL_UYGULAMA_PAKET_SAYFA using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_UYGULAMA_PAKET_SAYFA : BllBaseAbstract<TBL_UYGULAMA_PAKET_SAYFA>
    {
        public BLL_UYGULAMA_PAKET_SAYFA()
        {
        }
    }
}
