/*
 * Gives TBL_CARIKART_DEMO records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_DEMO : BllBaseAbstract<TBL_CARIKART_DEMO>
    {

    }

}
