/*
 * Gives MMX_EXCOLUMNS records the inherited BllBaseAbstract operations, with nothing added.
 */
using MELVEREX.Entities;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_MMX_EXCOLUMNS:BllBaseAbstract<MELVEREX.Model.MMX_EXCOLUMNS>
    {
    }
}
