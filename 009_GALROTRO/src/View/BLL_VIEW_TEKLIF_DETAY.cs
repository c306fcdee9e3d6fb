/*
 * Exposes VW_TEKLIF_DETAY through inherited BllBaseAbstract members, which TeklifGetirID queries.
 */
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_TEKLIF_DETAY : BllBaseAbstract<VW_TEKLIF_DETAY>
    {
    }
}
