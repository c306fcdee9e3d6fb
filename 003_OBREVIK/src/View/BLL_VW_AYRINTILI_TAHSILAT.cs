/*
 * Filters VW_001_01_AYRINTILI_TAHSILAT rows through GetAll and returns the matches as a list.
 */
using EntityFramework.Utilities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.View
{
    public class BLL_VW_AYRINTILI_TAHSILAT : BllBaseAbstract<VW_001_01_AYRINTILI_TAHSILAT>
    {
        public List<VW_001_01_AYRINTILI_TAHSILAT> GetAyrintiliTahsilatRaporu(string aranan, int satisElemanID, int cariID)
        {
            // -1 turns off the salesman or account filter, and empty text turns off the search;
            // for example, ("", -1, 5) returns every row with CARI_ID 5.
            return GetAll(a => (satisElemanID == -1 ? true : a.SALESMANREF == satisElemanID) && (cariID == -1 ? true : a.CARI_ID == cariID) && (string.IsNullOrEmpty(aranan) ? true : a.CARI_UNVAN.Contains(aranan)||a.CARI_KODU.Contains(aranan))).ToList();
        }
    }
}
