/*
 * Exposes BllBaseAbstract's operations for MIVENOR_TBL_TKK without adding any members.
 */
namespace OBREVIK.VELVETRA.MIVENOR
{
    public class BLL_MIVENOR_TKK : BllBaseAbstract<MELVEREX.Model.MIVENOR_TBL_TKK>
    {
    }
}
