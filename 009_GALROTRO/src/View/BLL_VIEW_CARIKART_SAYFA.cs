/*
 * Exposes the VW_CARIKART_SAYFA view only through the inherited base operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_CARIKART_SAYFA : BllBaseAbstract<VW_CARIKART_SAYFA>
    {
    }
}
