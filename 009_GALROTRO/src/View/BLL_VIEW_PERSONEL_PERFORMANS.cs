/*
 * Exposes the VW_PERSONEL_PERFORMANS view only through the inherited base operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_PERSONEL_PERFORMANS : BllBaseAbstract<VW_PERSONEL_PERFORMANS>
    {
    }
}
