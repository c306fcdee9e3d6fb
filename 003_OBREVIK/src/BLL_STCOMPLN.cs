/*
 * Exposes only the inherited data operations for LG_001_STCOMPLN records.
 */
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
 public  class BLL_STCOMPLN:BllBaseAbstract<LG_001_STCOMPLN>
    {
    }
}
