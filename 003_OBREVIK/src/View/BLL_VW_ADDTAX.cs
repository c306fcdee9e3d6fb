/*
 * Binds BllBaseAbstract to the VW_001_ADDTAX model type and adds no members of its own.
 */
using System.Data.Entity;
using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_ADDTAX : BllBaseAbstract<VW_001_ADDTAX>
    {

    }
}
