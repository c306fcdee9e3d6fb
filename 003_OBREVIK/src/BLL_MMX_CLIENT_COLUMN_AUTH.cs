/*
 * Binds the generic business base to MMX_CLIENT_COLUMN_AUTH; no own members.
 */
namespace OBREVIK
{
    public class BLL_MMX_CLIENT_COLUMN_AUTH : BllBaseAbstract<MELVEREX.Model.MMX_CLIENT_COLUMN_AUTH>
    {
    }
}
