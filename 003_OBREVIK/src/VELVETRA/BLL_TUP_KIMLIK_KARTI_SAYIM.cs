/*
 * Exposes only the inherited BllBaseAbstract operations for ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM.
 */
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_KIMLIK_KARTI_SAYIM : BllBaseAbstract<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM>
    {

    }
}
