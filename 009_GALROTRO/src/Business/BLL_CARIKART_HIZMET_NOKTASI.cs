/*
 * Data access for TBL_CARIKART_HIZMET_NOKTASI using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_HIZMET_NOKTASI : BllBaseAbstract<TBL_CARIKART_HIZMET_NOKTASI>
    {
        public BLL_CARIKART_HIZMET_NOKTASI()
        {
        }
    }
}
