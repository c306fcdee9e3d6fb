/*
 * Filters ZEN_VW_DOLUM_RAMPA rows by a case-insensitive substring of RAMPA_ADI and by exact
 * DEPO_NR and ID values; an empty aranan or an ID of -1 turns that filter off.
 */
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View.VELVETRA
{
    public class BLL_VIEW_DOLUM_RAMPA : BllBaseAbstract<ZEN_VW_DOLUM_RAMPA>
    {
        public List<ZEN_VW_DOLUM_RAMPA> Ara(int depoID, string aranan, int rampaID)
        {
            return new BLL_VIEW_DOLUM_RAMPA().GetAll(a =>
                (aranan == string.Empty ? true : a.RAMPA_ADI.ToLower().Contains(aranan.ToLower())) &&
                (depoID == -1 ? true : a.DEPO_NR == depoID) &&
                (rampaID == -1 ? true : a.ID == rampaID)
            ).ToList();
        }
    }
}
