/*
 * Gives MMX_TMP_ITEMS records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_TEMP_ITEMS:BllBaseAbstract<MELVEREX.Model.MMX_TMP_ITEMS>
    {
    }
}
