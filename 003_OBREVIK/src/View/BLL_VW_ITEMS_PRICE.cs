/*
 * Repository for VW_001_ITEMS_PRICE that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_ITEMS_PRICE : BllBaseAbstract<VW_001_ITEMS_PRICE>
    {

    }
}
