/*
 * Empty class; no properties or methods are declared.
 */
namespace MELVEREX.Entities
{
    public class SP_LG_ITMUNITA_Result
    {
    }
}
