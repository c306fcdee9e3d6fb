/*
 * Gives TBL_LISANS records the shared data access of BllBaseAbstract, adding nothing.
 */
using System.Security.Cryptography;
using System.Web;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_LISANS : BllBaseAbstract<TBL_LISANS>
    {
    }
}
