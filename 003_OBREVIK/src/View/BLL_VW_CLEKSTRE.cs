using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Cari hesap ekstresi satırları (VW_001_01_CLEKSTRE: fatura, tahsilat, ödeme... her modülden cari hareketleri).</summary>
    public class BLL_VW_CLEKSTRE : BllBaseAbstract<VW_001_01_CLEKSTRE>
    {
        /// <summary>
        /// Gün sonu: tarih..tarih2 günlerindeki cari hareketleri. cariId / satisElemanId -1 ise hepsi; moduleList
        /// (MODULENR) ve satisElemanList boşsa süzülmez; aranan fiş no, cari kodu ya da unvanında aranır.
        /// </summary>
        public List<VW_001_01_CLEKSTRE> GunSonuGetirV2(DateTime tarih, DateTime tarih2, int cariId, int satisElemanId, string aranan, List<short> moduleList, List<int> satisElemanList)
        {
            // Whole days: from tarih's midnight up to, but not including, the midnight after
            // tarih2. The same day given twice covers that full day.
            DateTime baslangic = tarih.Date, bitis = tarih2.Date.AddDays(1);
            string aranacak = (aranan ?? "").ToLower();
            // Null lists become empty, which turns those filters off.
            moduleList = moduleList ?? new List<short>();
            satisElemanList = satisElemanList ?? new List<int>();
            // LOGICALREF after DATE_ keeps rows with the same time in a fixed order.
            return GetAll(a => a.DATE_ >= baslangic && a.DATE_ < bitis
                               && (cariId == -1 || a.CLIENTREF == cariId)
                               && (satisElemanId == -1 || a.SALESMANREF == satisElemanId)
                               && (moduleList.Count == 0 || moduleList.Contains(a.MODULENR))
                               && (satisElemanList.Count == 0 || satisElemanList.Contains(a.SALESMANREF))
                               && (aranacak == "" || (a.FICHENO != null && a.FICHENO.ToLower().Contains(aranacak))
                                                  || (a.CARI_KODU != null && a.CARI_KODU.ToLower().Contains(aranacak))
                                                  || (a.CARI_UNVAN != null && a.CARI_UNVAN.ToLower().Contains(aranacak))))
                   .OrderBy(a => a.DATE_).ThenBy(a => a.LOGICALREF).ToList();
        }
    }
}
