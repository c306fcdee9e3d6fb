/*
 * Exposes ZEN_VW_001_01_TUP_DEPO_DURUMLARI through BllBaseAbstract with no members of its own.
 */
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_TUP_DEPO_DURUM : BllBaseAbstract<ZEN_VW_001_01_TUP_DEPO_DURUMLARI>
    {
    }
}
