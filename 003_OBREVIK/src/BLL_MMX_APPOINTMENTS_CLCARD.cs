/*
 * Binds the generic business base to MMX_APPOINTMENTS_CLCARD; no own members.
 */
namespace OBREVIK
{
    public class BLL_MMX_APPOINTMENTS_CLCARD : BllBaseAbstract<MELVEREX.Model.MMX_APPOINTMENTS_CLCARD>
    {
    }
}
