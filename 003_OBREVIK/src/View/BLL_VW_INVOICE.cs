using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Faturalar (VW_001_01_INVOICE: Logo fatura başlıkları, cari kodu ve unvanıyla).</summary>
    public class BLL_VW_INVOICE : BllBaseAbstract<VW_001_01_INVOICE>
    {
        /// <summary>Tarih aralığındaki faturalar; aranan fiş no, belge no, cari kodu ya da unvanında aranır. Yeniden eskiye.</summary>
        public List<VW_001_01_INVOICE> Ara(string aranan, DateTime tarih1, DateTime tarih2)
        {
            // Only tarih2 is widened to its whole day; tarih1 is compared with its time.
            DateTime bitis = tarih2.Date.AddDays(1);
            string aranacak = (aranan ?? "").ToLower();
            // LOGICALREF breaks ties between invoices with the same DATE_, keeping newest-first
            // order stable.
            return GetAll(a => a.DATE_ >= tarih1 && a.DATE_ < bitis
                               && (aranacak == "" || (a.FICHENO != null && a.FICHENO.ToLower().Contains(aranacak))
                                                  || (a.DOCODE != null && a.DOCODE.ToLower().Contains(aranacak))
                                                  || (a.CARI_KODU != null && a.CARI_KODU.ToLower().Contains(aranacak))
                                                  || (a.CARI_UNVAN != null && a.CARI_UNVAN.ToLower().Contains(aranacak))))
                   .OrderByDescending(a => a.DATE_).ThenByDescending(a => a.LOGICALREF).ToList();
        }
    }
}
