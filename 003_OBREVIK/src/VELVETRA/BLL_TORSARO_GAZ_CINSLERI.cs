/*
 * Exposes only the inherited BllBaseAbstract operations for ZEN_TORSARO_GAZ_CINSLERI.
 */
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_TORSARO_GAZ_CINSLERI : BllBaseAbstract<ZEN_TORSARO_GAZ_CINSLERI>
    {
    }
}
