/*
 * Business class for SBT_CARI_TIP rows, relying wholly on inherited members.
 */
using OBVOTIX.Model;
using OBVOTIX.Entities;
using System.Linq.Expressions;
using GALROTRO;
using Newtonsoft.Json;

namespace GALROTRO.Business
{
    public class BLL_CARI_TIP : BllBaseAbstract<SBT_CARI_TIP>
    {
    }
}
