/*
 * Lists VW_001_01_CSCARD_WITH_CSPAY rows filtered by customer text, type, status, account and
 * due-date range.
 */
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_CSCARD_WITH_CSPAY : BllBaseAbstract<VW_001_01_CSCARD_WITH_CSPAY>
    {
        public List<VW_001_01_CSCARD_WITH_CSPAY> Listele(string aranan, short turID, short durumID, int cariID, DateTime tarih1, DateTime tarih2)
        {
            // An empty aranan turns off the text filter, and -1 turns off the turID, durumID or
            // cariID filter. The customer match ignores case, and VADE_TARIHI must fall within
            // tarih1 to tarih2, both ends included.
            var sonuc = GetAll(a => (aranan == string.Empty ? true : a.MUSTERI.ToLower().Contains(aranan.ToLower())) && 
            (turID == -1 ? true : a.TUR == turID)
            && (durumID == -1 ? true : a.DURUM == durumID) && (tarih1 <= a.VADE_TARIHI && tarih2 >= a.VADE_TARIHI) && (cariID == -1 ? true : a.CL_LOGICALREF == cariID)).ToList();

            return sonuc;
        }

    }
}
