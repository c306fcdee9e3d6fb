/*
 * Business class for TBL_URUN_BIRIM_FIYAT rows, relying wholly on inherited members.
 */
using OBVOTIX.Model;
using OBVOTIX.Entities;
using System.Linq.Expressions;
using GALROTRO;

namespace GALROTRO.Business
{
    public class BLL_URUN_BIRIM_FIYAT : BllBaseAbstract<TBL_URUN_BIRIM_FIYAT>
    {
    }
}
