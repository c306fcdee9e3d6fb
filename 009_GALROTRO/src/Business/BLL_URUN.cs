/*
 * Business class for TBL_URUN rows, relying wholly on inherited members.
 */
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_URUN : BllBaseAbstract<TBL_URUN>
    {
    }
}
