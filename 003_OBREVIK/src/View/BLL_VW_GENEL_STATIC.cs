/*
 * Gives data access for VW_001_GENEL_STATIC rows. The class is internal to its assembly.
 */
using OBREVIK.View;
using MELVEREX.Model;

namespace OBREVIK.View
{
    class BLL_VW_GENEL_STATIC : BllBaseAbstract<VW_001_GENEL_STATIC>
    {
    }
}
