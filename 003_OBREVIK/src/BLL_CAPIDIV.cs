/*
 * Lists L_CAPIDIV records whose FIRMNR equals the configured FirmaNo, parsed with short.Parse,
 * which throws on non-numeric text.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_CAPIDIV : BllBaseAbstract<L_CAPIDIV>
    {
        public List<L_CAPIDIV> IsyeriListesi()
        {
            var firmaNr = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            return new BLL_CAPIDIV().GetAll(a =>a.FIRMNR == firmaNr).ToList();
        }
    }
}
