/*
 * Binds the shared base to TBL_BIRIM; LogoUrunIslemleri uses its GetAll, Add and Update.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_BIRIM : BllBaseAbstract<TBL_BIRIM>
    {

        public BLL_BIRIM() : base()
        {
        }

    }
}
