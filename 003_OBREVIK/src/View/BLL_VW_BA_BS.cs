/*
 * Declares a class over VW_001_01_BA_BS that adds no members, so it offers only what
 * BllBaseAbstract provides.
 */
using MELVEREX.Model;
using System.Data.Common;
using EntityFramework.Utilities;
using System.Data.Entity;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using EntityFrameworkExtras.EF6;

namespace OBREVIK.View
{
    public class BLL_VW_BA_BS : BllBaseAbstract<VW_001_01_BA_BS>
    {

    }
}
