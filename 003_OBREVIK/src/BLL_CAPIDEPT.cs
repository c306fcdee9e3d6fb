/*
 * Lists L_CAPIDEPT records whose FIRMNR equals the configured FirmaNo; short.Parse throws when
 * that setting is not a numeric short.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CAPIDEPT : BllBaseAbstract<L_CAPIDEPT>
    {
        public List<L_CAPIDEPT> DepartmanListesi()
        {
            var firmaNr = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            return new BLL_CAPIDEPT().GetAll(a => a.FIRMNR == firmaNr).ToList();
        }
    }
}
