/*
 * Exposes only the inherited data operations for LG_001_01_QPRODLINE records.
 */
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
   public class BLL_QPRODLINE:BllBaseAbstract<LG_001_01_QPRODLINE>
    {
    }
}
