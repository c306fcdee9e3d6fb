/*
 * Binds the generic business base to MMX_CLIENT_LOCATION with nothing added.
 */
namespace OBREVIK
{
    public class BLL_MMX_CLIENT_LOCATION : BllBaseAbstract<MELVEREX.Model.MMX_CLIENT_LOCATION>
    {
    }
}
