/*
 * Repository for LG_001_CMPGNLINE that uses only the inherited base operations.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_KAMPANYA_DETAY : BllBaseAbstract<LG_001_CMPGNLINE>
    {
    }
}
