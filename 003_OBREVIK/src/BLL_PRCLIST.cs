/*
 * Provides the base business-layer operations for LG_001_PRCLIST rows and adds no members of its
 * own.
 */
using System.Data.SqlTypes;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using EntityFrameworkExtras.EF6;
using System.Data.Entity;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_PRCLIST : BllBaseAbstract<LG_001_PRCLIST>
    {
    }
}
