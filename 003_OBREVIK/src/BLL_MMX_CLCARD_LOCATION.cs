/*
 * Binds the generic business base to MMX_CLCARD_LOCATION, adding no members.
 */
namespace OBREVIK
{
    public class BLL_MMX_CLCARD_LOCATION : BllBaseAbstract<MELVEREX.Model.MMX_CLCARD_LOCATION>
    {
    }
}
