/*
 * Binds LG_001_01_EARCHIVEDET records to the shared BllBaseAbstract data operations and adds no
 * members of its own.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_EARCHIVE : BllBaseAbstract<LG_001_01_EARCHIVEDET>
    {
    }
}
