/*
 * Member-less class, listed twice in SP_ALL_VARIANT_LIST_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_CHARVAL_Result
    {
    }
}
