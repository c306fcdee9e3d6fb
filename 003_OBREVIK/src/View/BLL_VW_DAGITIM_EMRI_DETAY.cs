/*
 * Gives data access for VW_001_01_DAGITIM_EMRI_DETAY rows and adds no members.
 */
using MELVEREX.Modeller;

namespace OBREVIK.View
{
    public class BLL_VW_DAGITIM_EMRI_DETAY : BllBaseAbstract<VW_001_01_DAGITIM_EMRI_DETAY>
    {
    }
}
