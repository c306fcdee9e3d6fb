/*
 * Exposes the VW_DOGRULAMA view only through the inherited base operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_DOGRULAMA : BllBaseAbstract<VW_DOGRULAMA>
    {
    }
}
