/*
 * Data access for order detail rows, using only the inherited base operations.
 */
using System.Linq.Expressions;
using OBVOTIX.Model;
namespace GALROTRO.Business
{
    public class BLL_NETPAKET_SIPARIS_DETAY : BllBaseAbstract<NETPAKET_TBL_SIPARIS_DETAY>
    {
    }
}
