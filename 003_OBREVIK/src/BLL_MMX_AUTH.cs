/*
 * Binds the generic business base to MMX_AUTH with nothing added.
 */
namespace OBREVIK
{
    public class BLL_MMX_AUTH : BllBaseAbstract<MELVEREX.Model.MMX_AUTH>
    {
    }
}
