/*
 * Convenience overload of `TalepListele` that forwards every argument unchanged.
 */
using System;
using System.Collections.Generic;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public partial class BLL_VW_DEMANDLINE
    {
        /// <summary>Talep satırları, satır durumu ayırt edilmeden (dlStatus -1).</summary>
        public List<VW_001_01_DEMANDLINE> TalepListele(DateTime tarih1, DateTime tarih2, string aranan, short talepEdenAmbar, short karsilayanAmbar, short karsilamaTuru)
        {
            // The trailing -1 means no line status filter.
            return TalepListele(tarih1, tarih2, aranan, talepEdenAmbar, karsilayanAmbar, karsilamaTuru, -1);
        }
    }
}
