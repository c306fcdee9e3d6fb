/*
 * Declares a class with no members; instances carry no data.
 */
namespace MELVEREX.Entities
{
    public class SP_CLTOTFIL_Result
    {
    }
}
