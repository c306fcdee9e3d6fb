/*
 * Gives SBT_LISANS_TUR records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_LISANSTUR : BllBaseAbstract<SBT_LISANS_TUR>
    {


    }
}
