/*
 * Empty class with no fields, so instances hold no state.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_ITEMS_Result
    {
    }
}
