/*
 * Gives TBL_CARIKART_TUR records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_TUR : BllBaseAbstract<TBL_CARIKART_TUR>
    {

    }
}
