/*
 * Empty business class for LG_001_01_SERILOTN; BllBaseAbstract supplies all behavior.
 */
using System.Linq.Expressions;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_SERILOT : BllBaseAbstract<LG_001_01_SERILOTN>
    {
       
    }
}
