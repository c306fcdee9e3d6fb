/*
 * Data access for TBL_SAYFA using only the inherited generic operations.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_SAYFA : BllBaseAbstract<TBL_SAYFA>
    {
        public BLL_SAYFA()
        {
        }
    }
}
