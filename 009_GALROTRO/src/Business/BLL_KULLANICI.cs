/*
 * Gives TBL_KULLANICI records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_KULLANICI : BllBaseAbstract<TBL_KULLANICI>
    {

    }

}
