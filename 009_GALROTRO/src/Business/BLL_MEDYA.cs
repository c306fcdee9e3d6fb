/*
 * Gives TBL_MEDYA records the shared data access of BllBaseAbstract, adding nothing.
 */
using OBVOTIX;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_MEDYA : BllBaseAbstract<TBL_MEDYA>
    {
    }
}
