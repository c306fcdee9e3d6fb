/*
 * Exposes BllBaseAbstract's operations for MIVENOR_TBL_STOKKARTI without adding any members.
 */
namespace OBREVIK.VELVETRA.MIVENOR
{
    public class BLL_MIVENOR_STOK_KARTI : BllBaseAbstract<MELVEREX.Model.MIVENOR_TBL_STOKKARTI>
    {
    }
}
