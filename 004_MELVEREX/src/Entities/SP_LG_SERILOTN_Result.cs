/*
 * Declares a class with no members, so it stores no values.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_SERILOTN_Result
    {
    }
}
