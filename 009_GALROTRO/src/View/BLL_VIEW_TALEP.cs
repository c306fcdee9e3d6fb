/*
 * Exposes VW_TALEP through inherited BllBaseAbstract members, adding nothing.
 */
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_TALEP : BllBaseAbstract<VW_TALEP>
    {
    }
}
