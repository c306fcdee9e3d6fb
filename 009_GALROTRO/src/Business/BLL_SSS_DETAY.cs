/*
 * Data access for TBL_SSS_DETAY using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SSS_DETAY : BllBaseAbstract<TBL_SSS_DETAY>
    {
        public BLL_SSS_DETAY()
        {
        }
    }
}
