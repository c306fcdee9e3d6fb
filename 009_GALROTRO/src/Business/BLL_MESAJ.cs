/*
 * Stores a message row by handing it to the inherited Add, with no checks or changes.
 */
using OBVOTIX.Model;
using OBVOTIX.Entities;
using System.Linq.Expressions;
using GALROTRO;
using Newtonsoft.Json;

namespace GALROTRO.Business
{
    public class BLL_MESAJ : BllBaseAbstract<TBL_MESAJ>
    {
        public void MesajKaydet(TBL_MESAJ mesaj)
        {
            Add(mesaj);
        }
    }
}
