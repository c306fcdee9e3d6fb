/*
 * Binds BllBaseAbstract to the VW_001_BOMASTER model type and adds no members of its own.
 */
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_BOMASTER : BllBaseAbstract<VW_001_BOMASTER>
    {

    }
}
