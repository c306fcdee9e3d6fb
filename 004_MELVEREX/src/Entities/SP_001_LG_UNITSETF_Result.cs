/*
 * Empty class, used as element type in SP_ALL_UNITSETF_FOR_INTEGRATION.
 */
namespace MELVEREX.Entities
{
    public class SP_001_LG_UNITSETF_Result
    {
    }
}
