/*
 * Exposes only the inherited BllBaseAbstract operations for ZEN_SBT_TUP_HAREKET.
 */
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_SBT_TUP_HAREKET : BllBaseAbstract<ZEN_SBT_TUP_HAREKET>
    {
    }
}
