/*
 * Loads parameter rows for a set of cari IDs and pairs each row with its AYAR_JSON settings parsed
 * into CarikartParametreAyar.
 */
using System.Collections.Generic;
using System.Linq;
using GALROTRO;
using OBVOTIX.Entities;
using OBVOTIX.Model;
using Newtonsoft.Json;

namespace GALROTRO.Business
{
    public class BLL_CARIKART_PARAMETRE : BllBaseAbstract<TBL_CARIKART_PARAMETRE>
    {
        public List<EntCarikartParametre> GetirCariIDList(List<int> cariIDList)
        {
            List<EntCarikartParametre> listCarikartParametre = new List<EntCarikartParametre>();
            // An empty ID list matches no rows and yields an empty result.
            var List_CarikartParametre = new BLL_CARIKART_PARAMETRE().GetAll(p => cariIDList.Contains(p.CARI_ID.Value)).ToList();
            foreach (var item in List_CarikartParametre)
            {
                var EntCarikartParametre = new EntCarikartParametre();
                EntCarikartParametre.CarikartParametre = item;
                // Each row is parsed on its own, and the raw row is kept beside the parsed
                // settings.
                EntCarikartParametre.CarikartParametreAyar = JsonConvert.DeserializeObject<CarikartParametreAyar>(item.AYAR_JSON);
                listCarikartParametre.Add(EntCarikartParametre);
            }

            return listCarikartParametre;
        }

    }
}
