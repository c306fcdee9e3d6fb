using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Stok fişleri (VW_001_01_STFICHE: irsaliye ve ambar fişleri, cari unvanıyla); PL_WEB_API'nin kullandığı sorgular.</summary>
    public partial class BLL_VW_STFICHE
    {
        public VW_001_01_STFICHE BelgeGetirID(int belgeID)
        {
            // Returns null when no stock slip has this LOGICALREF.
            return GetAll(a => a.LOGICALREF == belgeID).FirstOrDefault();
        }

        /// <summary>Faturaya bağlı stok fişi (INVOICEREF).</summary>
        public VW_001_01_STFICHE BelgeGetirFaturaID(int faturaID)
        {
            // Only the first match is returned if several slips share the invoice.
            return GetAll(a => a.INVOICEREF == faturaID).FirstOrDefault();
        }

        /// <summary>
        /// Stok fişi listesi: tarih aralığı (gün olarak); slsmanRef / clientRef / kaynakDepo / hedefDepo -1 ise hepsi;
        /// belgeTuru GRPCODE (-1 hepsi); trCodeArray boşsa tüm fiş türleri; specode boşsa hepsi; maliyetlendirmeFisleri 1
        /// ise yalnızca maliyetlendirme fişleri (COSTRATE dolu); billed verilirse faturalanma durumu; yetkiliDepoIdArray
        /// doluysa yalnızca o ambarlar. Aranan fiş no, belge no ya da cari unvanında aranır; skip/take sayfalar.
        /// </summary>
        public List<VW_001_01_STFICHE> Listele(DateTime tarih1, DateTime tarih2, string aranan, int slsmanRef, short belgeTuru, string specode, List<short> trCodeArray, int clientRef, int skip, int take, short? maliyetlendirmeFisleri, short kaynakDepo, short hedefDepo, short? billed, List<int> yetkiliDepoIdArray)
        {
            // Widened to whole days. The end bound is the next midnight with <, so all of tarih2's
            // day is included.
            DateTime baslangic = tarih1.Date, bitis = tarih2.Date.AddDays(1);
            string aranacak = (aranan ?? "").ToLower();
            // Null lists become empty, and an empty list means no filter.
            trCodeArray = trCodeArray ?? new List<short>();
            yetkiliDepoIdArray = yetkiliDepoIdArray ?? new List<int>();
            // Any value other than 1, including null, disables the costing-slip filter.
            bool sadeceMaliyet = maliyetlendirmeFisleri == 1;

            // A null billed accepts both billed and unbilled slips. The allowed-warehouse check
            // looks only at SOURCEINDEX, never DESTINDEX.
            var liste = GetAll(a => a.DATE_ >= baslangic && a.DATE_ < bitis
                                    && (slsmanRef == -1 || a.SALESMANREF == slsmanRef)
                                    && (belgeTuru == -1 || a.GRPCODE == belgeTuru)
                                    && (string.IsNullOrEmpty(specode) || a.SPECODE == specode)
                                    && (clientRef == -1 || a.CLIENTREF == clientRef)
                                    && (kaynakDepo == -1 || a.SOURCEINDEX == kaynakDepo)
                                    && (hedefDepo == -1 || a.DESTINDEX == hedefDepo)
                                    && (billed == null || a.BILLED == billed)
                                    && (!sadeceMaliyet || a.COSTRATE > 0)
                                    && (yetkiliDepoIdArray.Count == 0 || yetkiliDepoIdArray.Contains(a.SOURCEINDEX))
                                    && (aranacak == "" || (a.FICHENO != null && a.FICHENO.ToLower().Contains(aranacak))
                                                       || (a.DOCODE != null && a.DOCODE.ToLower().Contains(aranacak))
                                                       || (a.CARIUNVAN != null && a.CARIUNVAN.ToLower().Contains(aranacak))))
                        .Where(a => trCodeArray.Count == 0 || trCodeArray.Contains((short)a.TRCODE))
                        .OrderByDescending(a => a.DATE_).ThenByDescending(a => a.LOGICALREF);

            // A take of 0 or less returns everything after skip. LOGICALREF breaks ties on equal
            // dates, so the order between pages is stable.
            return (take > 0 ? liste.Skip(skip).Take(take) : liste.Skip(skip)).ToList();
        }

        /// <summary>Stok fişlerinin belge takip numaralarını (DOCTRACKINGNR) Logo stok fişlerine yazar.</summary>
        public void UpdateDocTrackingNumbers(List<VW_001_01_STFICHE> fisler)
        {
            foreach (var gelen in fisler)
            {
                // Slips missing from STFICHE are skipped, and each one is read and saved
                // separately.
                var fis = new BLL_STFICHE().GetAll(a => a.LOGICALREF == gelen.LOGICALREF).FirstOrDefault();
                if (fis == null)
                    continue;
                // A null tracking number is written as an empty string.
                fis.DOCTRACKINGNR = gelen.DOCTRACKINGNR ?? "";
                new BLL_STFICHE().Update(fis);
            }
        }
    }
}
