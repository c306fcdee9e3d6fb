/*
 * Exposes the inherited base data access for this entity, adding nothing.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_ZEN_TUP_KIRA_ODENEN_GUN : BllBaseAbstract<ZEN_TUP_KIRA_ODENEN_GUN>
    {
    }
}
