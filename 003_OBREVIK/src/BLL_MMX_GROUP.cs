/*
 * Gives MMX_GROUP records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_GROUP:BllBaseAbstract<MELVEREX.Model.MMX_GROUP>
    {
    }
}
