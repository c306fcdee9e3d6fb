using System.Linq.Expressions;
using System.Transactions;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>
    /// Adds nothing to its base class; every query comes from BllBaseAbstract.
    /// </summary>
    public class BLL_MV_SATINALMA_FAT_VE_DET : BllBaseAbstract<MV_BY_SATINALMA_FAT_VE_DET>
    {
    }
}
