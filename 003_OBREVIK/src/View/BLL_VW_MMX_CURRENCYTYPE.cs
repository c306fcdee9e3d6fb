/*
 * Repository for VW_MMX_001_CURRENCY_TYPE that uses only the inherited BllBaseAbstract members.
 */
using MELVEREX.Model;
using MELVEREX.Entities;
using System.Data.Entity;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_CURRENCYTYPE : BllBaseAbstract<VW_MMX_001_CURRENCY_TYPE>
    {

    }
}
