/*
 * Repository for VW_001_ITEMS_SPECODE that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_ITEMS_SPEODE : BllBaseAbstract<VW_001_ITEMS_SPECODE>
    {

    }
}
