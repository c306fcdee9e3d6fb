/*
 * Business class for TBL_CARIKART_PERSONEL rows that adds nothing, so all access uses inherited
 * members.
 */
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;
using GALROTRO;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_PERSONEL : BllBaseAbstract<TBL_CARIKART_PERSONEL>
    {
    }
}
