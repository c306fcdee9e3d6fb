/*
 * Exposes the inherited base data access for this entity, adding nothing.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_UNITSET_F : BllBaseAbstract<LG_001_UNITSETF>
    {
    }
}
