/*
 * Binds the shared base to TBL_BIRIM_DETAY; LogoUrunIslemleri uses its GetAll, Add and Update.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_BIRIM_DETAY : BllBaseAbstract<TBL_BIRIM_DETAY>
    {

        public BLL_BIRIM_DETAY() : base()
        {
        }

    }
}
