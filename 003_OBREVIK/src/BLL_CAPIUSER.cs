/*
 * Exposes only the inherited base operations for L_CAPIUSER records.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CAPIUSER : BllBaseAbstract<L_CAPIUSER>
    {
    }
}
