using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Cari bakiyeleri (LV_001_01_CLCARD: Logo cari kartı ve dönem toplam borç/alacak).</summary>
    public class BLL_LV_CLCARD : BllBaseAbstract<LV_001_01_CLCARD>
    {
        /// <summary>
        /// Borç/alacak raporu. cariID / cariTuru (CARDTYPE) -1 ise hepsi; tur 0 borç bakiyesi olanlar, 1 alacak bakiyesi
        /// olanlar, 2 hepsi; ozelKod, sehir, yetkiKodu boşsa süzülmez; aranan kodda ya da unvanda aranır.
        /// </summary>
        public List<LV_001_01_CLCARD> BorcAlacakRaporGetir(int cariID, int cariTuru, int tur, string aranan, string ozelKod, string sehir, string yetkiKodu)
        {
            // Lowercased once so every Contains below compares case-insensitively. A null aranan
            // counts as empty, which turns the code and title search off.
            string aranacak = (aranan ?? "").ToLower();
            // A missing DEBIT or CREDIT counts as 0. With tur 0, a card with DEBIT 100 and no
            // CREDIT is kept. Cards with equal totals drop out for both tur 0 and tur 1.
            return GetAll(a => (cariID == -1 || a.LOGICALREF == cariID)
                               && (cariTuru == -1 || a.CARDTYPE == cariTuru)
                               && (string.IsNullOrEmpty(ozelKod) || a.SPECODE == ozelKod)
                               && (string.IsNullOrEmpty(sehir) || a.CITY == sehir)
                               && (string.IsNullOrEmpty(yetkiKodu) || a.CYPHCODE == yetkiKodu)
                               && (aranacak == "" || (a.CODE != null && a.CODE.ToLower().Contains(aranacak))
                                                  || (a.DEFINITION_ != null && a.DEFINITION_.ToLower().Contains(aranacak))))
                   .Where(a => tur == 0 ? (a.DEBIT ?? 0) > (a.CREDIT ?? 0)
                             : tur == 1 ? (a.CREDIT ?? 0) > (a.DEBIT ?? 0)
                             : true)
                   .OrderBy(a => a.CODE).ToList();
        }
    }
}
