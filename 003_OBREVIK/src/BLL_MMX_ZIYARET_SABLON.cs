/*
 * Binds the inherited BllBaseAbstract data-access members to MMX_ZIYARET_SABLON, adding nothing
 * else.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_MMX_ZIYARET_SABLON : BllBaseAbstract<MMX_ZIYARET_SABLON>
    {

    }
}
