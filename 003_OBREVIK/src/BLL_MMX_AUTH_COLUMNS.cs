/*
 * Binds the generic business base to MMX_AUTH_COLUMNS; no own members.
 */
namespace OBREVIK
{
    public class BLL_MMX_AUTH_COLUMNS : BllBaseAbstract<MELVEREX.Model.MMX_AUTH_COLUMNS>
    {
    }
}
