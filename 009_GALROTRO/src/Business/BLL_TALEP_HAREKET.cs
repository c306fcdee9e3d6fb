using GALROTRO;
using OBVOTIX;
using OBVOTIX.Entities;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    /// <summary>
    /// Relies only on the generic operations of BllBaseAbstract for this table.
    /// </summary>
    public class BLL_TALEP_HAREKET : BllBaseAbstract<TBL_TALEP_HAREKET>
    {
    }
}
