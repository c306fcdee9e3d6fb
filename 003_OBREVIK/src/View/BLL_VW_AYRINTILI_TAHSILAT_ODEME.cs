/*
 * Builds a report list by filtering view rows on salesman, account, SIGN, an inclusive date range
 * and a search text matched against account title or code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_AYRINTILI_TAHSILAT_ODEME : BllBaseAbstract<VW_001_01_AYRINTILI_TAHSILAT_ODEME>
    {
        public List<VW_001_01_AYRINTILI_TAHSILAT_ODEME> GetAyrintiliTahsilatRaporu(string aranan, int satisElemanID,
            int cariID, int tur, DateTime tarih1, DateTime tarih2, List<int> satisElemanIdList = null)
        {
            // A null list becomes empty so the Count check below falls back to the single
            // satisElemanID filter.
            if (satisElemanIdList == null)
                satisElemanIdList = new List<int>();
            // A non-empty id list overrides satisElemanID, and -1 for satisElemanID or cariID
            // removes that filter. SIGN must equal tur exactly. An empty aranan skips the text
            // match.
            return
                GetAll(
                    a =>
                        (satisElemanIdList.Count > 0
                            ? satisElemanIdList.Contains(a.SALESMANREF)
                            : satisElemanID == -1 ? true : a.SALESMANREF == satisElemanID) &&
                        (cariID == -1 ? true : a.CARI_ID == cariID) && (int?) a.SIGN == tur &&
                        (a.TARIH >= tarih1 && a.TARIH <= tarih2) &&
                        (string.IsNullOrEmpty(aranan)
                            ? true
                            : a.CARI_UNVAN.Contains(aranan) || a.CARI_KODU.Contains(aranan))).ToList();
        }
    }
}
