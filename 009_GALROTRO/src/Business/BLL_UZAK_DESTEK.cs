/*
 * Imports remote-support session records, adding only those not already stored.
 */
using System.Collections.Generic;
using System.Linq;
using OBVOTIX;
using OBVOTIX.Model;
using Newtonsoft.Json;
using System.Linq.Expressions;
using OBVOTIX.Entities;

namespace GALROTRO.Business
{
    public class BLL_UZAK_DESTEK : BllBaseAbstract<TBL_UZAK_DESTEK>
    {
        public void AlpemixKayitlariAktar(List<TBL_UZAK_DESTEK> kayitlar)
        {
            foreach (TBL_UZAK_DESTEK kayit in kayitlar)
            {
                // A record counts as already stored when person device, device and connection time
                // all match; one match is enough to skip it.
                TBL_UZAK_DESTEK destek = GetAll(x => x.KISI_DEVICEID == kayit.KISI_DEVICEID && x.DEVICEID == kayit.DEVICEID && x.BAGLANTI_TARIHI == kayit.BAGLANTI_TARIHI).FirstOrDefault();

                if(destek == null)
                {
                    Add(kayit);
                }
            }
        }
    }
}
