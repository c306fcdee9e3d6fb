/*
 * Repository for L_DRIVERS that uses only the inherited base operations.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_DRIVERS : BllBaseAbstract<L_DRIVERS>
    {
    }
}
