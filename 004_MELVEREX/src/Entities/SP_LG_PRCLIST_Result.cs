/*
 * Empty class with no declared members or behavior.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_PRCLIST_Result
    {
    }
}
