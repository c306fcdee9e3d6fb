/*
 * Empty class, used as element type in SP_ALL_UNITSETL_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_001_LG_UNITSETL_Result
    {
    }
}
