/*
 * Empty class, used as list element in SP_ALL_CLRNUMS_LIST_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_CLRNUMS_Result
    {
    }
}
