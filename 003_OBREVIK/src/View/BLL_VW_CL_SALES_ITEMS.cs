/*
 * Gives data access for VW_001_01_CL_SALES_ITEMS rows and adds no members.
 */
using OBREVIK.View;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_CL_SALES_ITEMS : BllBaseAbstract<VW_001_01_CL_SALES_ITEMS>
    {
    }
}
