/*
 * Gives TBL_CARIKART_SAYFA records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_SAYFA : BllBaseAbstract<TBL_CARIKART_SAYFA>
    {

    }

}
