/*
 * Empty class; SP_ALL_VARIANT_LIST_FOR_INTEGRATION holds two lists of it.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_CHARCODE_Result
    {
    }
}
