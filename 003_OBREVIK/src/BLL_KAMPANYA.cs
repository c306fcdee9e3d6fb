/*
 * Repository for LG_001_CAMPAIGN that uses only the inherited base operations.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_KAMPANYA : BllBaseAbstract<LG_001_CAMPAIGN>
    {
    }
}
