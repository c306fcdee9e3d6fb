/*
 * Binds BllBaseAbstract to the VW_001_BOM_LINE model type and adds no members of its own.
 */
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_BOMLINE : BllBaseAbstract<VW_001_BOM_LINE>
    {

    }
}
