using System.Linq.Expressions;
using MELVEREX.Context;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_SERILOT : BllBaseAbstract<LG_001_01_SERILOTN>
    {
       
    }
}
