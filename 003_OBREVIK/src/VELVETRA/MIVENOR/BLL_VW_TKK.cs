/*
 * Exposes BllBaseAbstract's operations for MIVENOR_VW_TUP_KIMLIK_KARTI without adding any members.
 */
namespace OBREVIK.VELVETRA.MIVENOR
{
    public class BLL_MIVENOR_VW_TKK : BllBaseAbstract<MELVEREX.Model.MIVENOR_VW_TUP_KIMLIK_KARTI>
    {

    }
}
