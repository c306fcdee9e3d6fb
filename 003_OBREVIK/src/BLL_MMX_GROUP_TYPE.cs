/*
 * Gives MMX_GROUP_TYPE records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX.Entities;
using MELVEREX.Model;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_MMX_GROUP_TYPE:BllBaseAbstract<MELVEREX.Model.MMX_GROUP_TYPE>
    {
    }
}
