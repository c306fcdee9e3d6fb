/*
 * Exposes only the inherited BllBaseAbstract operations for
 * ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET.
 */
using MELVEREX;
using OBREVIK.View;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_KIMLIK_KARTI_SAYIM_HAREKET : BllBaseAbstract<ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET>
    {
    }
}
