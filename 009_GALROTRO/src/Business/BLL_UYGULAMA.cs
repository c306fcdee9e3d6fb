/*
 * Data access for TBL_UYGULAMA using only the inherited generic operations.
 */
using System.Data.Entity;
using OBVOTIX.Model;

namespace GALROTRO.Business
{
    public class BLL_UYGULAMA : BllBaseAbstract<TBL_UYGULAMA>
    {
        public BLL_UYGULAMA()
        {
        }
        
    }
}
