/*
 * Exposes the inherited base data access for this entity, adding nothing.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_USER : BllBaseAbstract<L_CAPIUSER>
    {
    }
}
