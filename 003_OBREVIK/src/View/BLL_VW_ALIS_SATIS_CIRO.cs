/*
 * Gives data access for VW_001_01_ALIS_SATIS_CIRO rows and adds no members.
 */
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_ALIS_SATIS_CIRO : BllBaseAbstract<VW_001_01_ALIS_SATIS_CIRO>
    {
    }
}
