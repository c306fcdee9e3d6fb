/*
 * Binds the generic business base to LG_001_KSCARD, adding no members.
 */
namespace OBREVIK
{
    public class BLL_KSCARD : BllBaseAbstract<MELVEREX.Model.LG_001_KSCARD>
    {
    }
}
