/*
 * Binds the generic business base to MMX_APPOINTMENTS with nothing added.
 */
namespace OBREVIK
{
    public class BLL_MMX_APPOINTMENTS : BllBaseAbstract<MELVEREX.Model.MMX_APPOINTMENTS>
    {
    }
}
