/*
 * Inherits BllBaseAbstract operations for L_CURRENCYLIST rows and adds nothing of its own.
 */
using OBREVIK.Base;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CURRENCY_LIST : BllBaseAbstract<L_CURRENCYLIST>
    {
    }
}
