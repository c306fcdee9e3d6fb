/*
 * Gives TBL_DOGRULAMA records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_DOGRULAMA : BllBaseAbstract<TBL_DOGRULAMA>
    {

    }
}
