/*
 * Exposes the VW_PROJE_PERFORMANS view only through the inherited base operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_PROJE_PERFORMANS : BllBaseAbstract<VW_PROJE_PERFORMANS>
    {
    }
}
