/*
 * Inherits BllBaseAbstract operations for LG_001_FIRMDOC rows and adds nothing of its own.
 */
using OBREVIK.Base;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_FIRMDOC : BllBaseAbstract<LG_001_FIRMDOC>
    {
    }
}
