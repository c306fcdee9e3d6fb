/*
 * Reads VW_001_01_DEMANDLINE rows either for one fiche or through a filtered listing by date,
 * fiche number, warehouses, meet type and status.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public partial class BLL_VW_DEMANDLINE: BllBaseAbstract<VW_001_01_DEMANDLINE>
    {
        public List<VW_001_01_DEMANDLINE> FisBazliTalepHareketleri(int fisID)
        {
            return this.GetAll(a => a.DEMANDFICHEREF == fisID).ToList();
        }

        public List<VW_001_01_DEMANDLINE> TalepListele(DateTime tarih1, DateTime tarih2, string aranan, short talepEdenAmbar, short karsilayanAmbar, short karsilamaTuru, short dlStatus)
        {
            // Formatting and reparsing the short date drops the time part, leaving midnight.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // Midnight of the following day is an exclusive upper bound. For example, 5 March
            // 14:30 becomes 6 March 00:00, and the test DATE_ < that keeps every row from 5 March.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1);

            // An empty aranan or a value of -1 turns off the matching filter. The fiche-number
            // match ignores case.
            return this.GetAll(a => a.DATE_ >= tarih1 && a.DATE_ < tarih2 &&
                                   (aranan == string.Empty ? true : a.FICHENO.ToLower().Contains(aranan.ToLower())) &&
                                   (talepEdenAmbar == -1 ? true : a.DF_SOURCEINDEX == talepEdenAmbar) && 
                                   (karsilayanAmbar == -1 ? true : a.SOURCEINDEX == karsilayanAmbar) && 
                                   (karsilamaTuru == -1 ? true : a.MEETTYPE == karsilamaTuru) &&
                                   (dlStatus == -1 ? true : a.STATUS == dlStatus)).ToList();
        }
    }
}
