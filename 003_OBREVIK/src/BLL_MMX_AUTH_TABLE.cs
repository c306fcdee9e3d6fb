/*
 * Binds the generic business base to MMX_AUTH_TABLE with nothing added.
 */
namespace OBREVIK
{
    public class BLL_MMX_AUTH_TABLE : BllBaseAbstract<MELVEREX.Model.MMX_AUTH_TABLE>
    {
    }
}
