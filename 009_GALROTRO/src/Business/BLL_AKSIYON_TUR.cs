/*
 * Binds the shared base to TBL_AKSIYON_TUR and adds no behaviour.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_AKSIYON_TUR : BllBaseAbstract<TBL_AKSIYON_TUR>
    {

        public BLL_AKSIYON_TUR() : base()
        {
        }

    }
}
