/*
 * Gives data access for VW_DYN_001_01_CARI_EXTRE rows through BllBaseAbstract and adds nothing of
 * its own.
 */
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VIEW_DYN_EKSTRE : BllBaseAbstract<VW_DYN_001_01_CARI_EXTRE>
    {
        public BLL_VIEW_DYN_EKSTRE()
        {

        }

    }
}
