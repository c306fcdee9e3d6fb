/*
 * Exposes only the inherited data operations for LG_001_01_QPRODUCT records.
 */
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_QPRODUCT:BllBaseAbstract<LG_001_01_QPRODUCT> 
    {
    }
}
