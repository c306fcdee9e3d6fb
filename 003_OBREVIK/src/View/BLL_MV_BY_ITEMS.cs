/*
 * Binds BllBaseAbstract to the MV_BY_ITEMS model type and adds no members of its own.
 */
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_MV_BY_ITEMS : BllBaseAbstract<MV_BY_ITEMS>
    {
    }
}
