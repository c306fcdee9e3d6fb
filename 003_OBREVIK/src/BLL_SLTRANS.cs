/*
 * Binds the inherited BllBaseAbstract data-access members to LG_001_01_SLTRANS, adding nothing
 * else.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_SLTRANS : BllBaseAbstract<LG_001_01_SLTRANS>
    {

    }
}
