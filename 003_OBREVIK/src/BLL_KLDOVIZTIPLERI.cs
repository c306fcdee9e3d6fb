/*
 * Repository for L_CAPIPERIOD that uses only the inherited base operations.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CAPIPERIOD : BllBaseAbstract<L_CAPIPERIOD>
    {
    }
}
