/*
 * Empty class: no fields, properties or methods are declared.
 */
namespace MELVEREX.Entities
{
    public class SP_KAPANMAYAN_FATURALAR_Result
    {
    }
}
