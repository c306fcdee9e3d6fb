/*
 * Declares an empty internal class, usable only inside its own assembly.
 */
namespace MELVEREX.Entities.Objects
{
    internal class E_FATURA_OBJ
    {
    }
}
