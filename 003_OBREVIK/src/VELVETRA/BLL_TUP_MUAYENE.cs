/*
 * Exposes only the inherited BllBaseAbstract operations for ZEN_TUP_MUAYENE.
 */
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_MUAYENE : BllBaseAbstract<ZEN_TUP_MUAYENE>
    {
    }
}
