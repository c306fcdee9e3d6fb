/*
 * Exposes VW_UYGULAMA_PAKET_SAYFA only through inherited BllBaseAbstract members.
 */
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_UYGULAMA_PAKET_SAYFA : BllBaseAbstract<VW_UYGULAMA_PAKET_SAYFA>
    {
    }
}
