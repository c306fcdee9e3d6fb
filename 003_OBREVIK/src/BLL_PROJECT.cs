/*
 * Binds the inherited BllBaseAbstract data-access members to LG_001_PROJECT, adding nothing else.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_PROJECT : BllBaseAbstract<LG_001_PROJECT>
    {

    }
}
