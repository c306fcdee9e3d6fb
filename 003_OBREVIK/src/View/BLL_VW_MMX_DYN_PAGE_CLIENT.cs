/*
 * Repository for VW_MMX_DYN_PAGE_CLIENT that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_DYN_PAGE_CLIENT : BllBaseAbstract<VW_MMX_DYN_PAGE_CLIENT>
    {

    }
}
