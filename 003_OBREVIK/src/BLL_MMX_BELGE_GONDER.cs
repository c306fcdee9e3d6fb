/*
 * Gives MMX_BELGE_GONDER records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_BELGE_GONDER:BllBaseAbstract<MELVEREX.Model.MMX_BELGE_GONDER>
    {
    }
}
