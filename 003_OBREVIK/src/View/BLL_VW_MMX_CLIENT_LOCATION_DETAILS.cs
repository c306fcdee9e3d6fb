/*
 * Filters location view rows by search text, account, user, location type and an inclusive
 * ISLEM_TARIHI range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    public class BLL_VW_MMX_CLIENT_LOCATION_DETAILS : BllBaseAbstract<VW_001_MMX_CLIENT_LOCATION_DETAILS>
    {
        public List<VW_001_MMX_CLIENT_LOCATION_DETAILS> KonumRaporlariGetir(string aranan, int clientID, int cariID, List<int> konumTurleri, DateTime tarih1, DateTime tarih2, List<int> satisElemanIdList = null)
        {
            // A null list becomes empty so the single clientID filter is used instead.
            if (satisElemanIdList == null)
                satisElemanIdList = new List<int>();
            // A cariID of zero or below and a clientID of -1 turn those filters off, and a
            // non-empty id list overrides clientID. A null KULLANICI_ID or ISLEM_KONUM_TURU_ID is
            // read as -1, so it matches only when -1 is in the list. An empty konumTurleri accepts
            // all types.
            return GetAll(a =>
                (!string.IsNullOrEmpty(aranan)
                    ? a.CARI_UNVAN.Contains(aranan) || a.CLIENT_NAME.Contains(aranan)
                    : true) &&
                (cariID > 0
                    ? a.CARI_ID == cariID
                    : true) &&
                (satisElemanIdList.Count > 0
                    ? satisElemanIdList.Contains(a.KULLANICI_ID ?? -1)
                    : clientID == -1 ? true : a.KULLANICI_ID == clientID) &&
                (a.ISLEM_TARIHI <= tarih2 && a.ISLEM_TARIHI >= tarih1) &&
                (konumTurleri.Count > 0 ? konumTurleri.Contains(a.ISLEM_KONUM_TURU_ID ?? -1) : true)).ToList();
        }
    }
}
