/*
 * Exposes the VW_NETPAKET_SIPARIS_BASLIK view only through the inherited base operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_NETPAKET_SIPARIS_BASLIK : BllBaseAbstract<VW_NETPAKET_SIPARIS_BASLIK>
    {
    }
}
