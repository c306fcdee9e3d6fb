/*
 * Binds the inherited BllBaseAbstract data-access members to MMX_PLASIYER_HEDEF_DETAY_PERIYOT,
 * adding nothing else.
 */
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_MMX_PLASIYER_HEDEF_DETAY_PERIYOT : BllBaseAbstract<MMX_PLASIYER_HEDEF_DETAY_PERIYOT>
    {

    }
}
