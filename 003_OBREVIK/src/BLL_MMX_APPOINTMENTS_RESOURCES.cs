/*
 * Binds the generic business base to MMX_APPOINTMENTS_RESOURCES, adding no members.
 */
namespace OBREVIK
{
    public class BLL_MMX_APPOINTMENTS_RESOURCES : BllBaseAbstract<MELVEREX.Model.MMX_APPOINTMENTS_RESOURCES>
    {
    }
}
