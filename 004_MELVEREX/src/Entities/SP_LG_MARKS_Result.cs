/*
 * Empty class, used singly and in lists by SP_ALL_MARK_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_MARKS_Result
    {
    }
}
