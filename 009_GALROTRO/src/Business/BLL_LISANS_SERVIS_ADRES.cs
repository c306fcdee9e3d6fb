/*
 * Gives TBL_LISANS_SERVIS_ADRES records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_LISANS_SERVIS_ADRES : BllBaseAbstract<TBL_LISANS_SERVIS_ADRES>
    {


    }

}
