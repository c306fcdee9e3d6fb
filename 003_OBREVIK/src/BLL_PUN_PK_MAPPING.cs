/*
 * Gives PUN_PK_MAPPING records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX.Entities;
using MELVEREX.Model;

namespace OBREVIK
{ 
    public class BLL_PUN_PK_MAPPING:BllBaseAbstract<MELVEREX.Model.PUN_PK_MAPPING>
    {
        public BLL_PUN_PK_MAPPING()
        {

        }
    }
}
