/*
 * Declares an empty class with no members or behavior.
 */
namespace MELVEREX.Entities
{
    public class Genel
    {
    }
}
