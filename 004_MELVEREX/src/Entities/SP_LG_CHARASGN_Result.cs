/*
 * Empty class, used as list element in SP_ALL_VARIANT_LIST_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_CHARASGN_Result
    {
    }
}
