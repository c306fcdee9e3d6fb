using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Sipariş fişleri (VW_001_01_ORFICHE: Logo sipariş başlıkları, cari ve satış elemanı bilgisiyle).</summary>
    public class BLL_VW_ORFICHE : BllBaseAbstract<VW_001_01_ORFICHE>
    {
        /// <summary>
        /// Returns null when no order has this LOGICALREF.
        /// </summary>
        public VW_001_01_ORFICHE BelgeGetirID(int belgeID)
        {
            return GetAll(a => a.LOGICALREF == belgeID).FirstOrDefault();
        }

        /// <summary>
        /// Sipariş listesi: tarih aralığı (gün olarak), slsmanRef / status / clientRef -1 ise hepsi, specode boşsa hepsi;
        /// aranan fiş no, belge no ya da cari unvanında aranır. authorization 1 (yönetici) değilse yalnızca clientIdList'teki
        /// satış elemanlarının siparişleri, yetkiliDepoIdArray doluysa yalnızca o ambarların siparişleri gelir.
        /// yetkiliID verilirse o yetkilinin onayına düşen (MMX_CLIENT_YETKILI_ONAY) siparişler gelir. skip/take sayfalar.
        /// </summary>
        public List<VW_001_01_ORFICHE> Listele(DateTime tarih1, DateTime tarih2, string aranan, int slsmanRef, short status, string specode, int clientRef, int skip, int take, int authorization, List<int> clientIdList, List<int> yetkiliDepoIdArray, int yetkiliID)
        {
            // Widened to whole days. The end bound is the next midnight with <, so all of tarih2's
            // day is included.
            DateTime baslangic = tarih1.Date, bitis = tarih2.Date.AddDays(1);
            string aranacak = (aranan ?? "").ToLower();
            // Null lists become empty, and an empty list means no restriction. A non-manager with
            // an empty clientIdList therefore sees every salesman's orders.
            clientIdList = clientIdList ?? new List<int>();
            yetkiliDepoIdArray = yetkiliDepoIdArray ?? new List<int>();

            // Null means no approval filter. An approver with no records gets an empty list and
            // therefore no orders at all.
            List<int> onayBekleyenler = null;
            if (yetkiliID != -1)
                onayBekleyenler = new BLL_MMX_CLIENT_YETKILI_ONAY().GetAll(a => a.MMX_CLIENT_ID_YETKILI == yetkiliID).Select(a => a.KAYNAK_REF).ToList();

            var liste = GetAll(a => a.DATE_ >= baslangic && a.DATE_ < bitis
                                    && (slsmanRef == -1 || a.SALESMANREF == slsmanRef)
                                    && (status == -1 || a.STATUS == status)
                                    && (string.IsNullOrEmpty(specode) || a.SPECODE == specode)
                                    && (clientRef == -1 || a.CLIENTREF == clientRef)
                                    && (authorization == 1 || clientIdList.Count == 0 || clientIdList.Contains(a.SALESMANREF))
                                    && (yetkiliDepoIdArray.Count == 0 || yetkiliDepoIdArray.Contains(a.SOURCEINDEX))
                                    && (aranacak == "" || (a.FICHENO != null && a.FICHENO.ToLower().Contains(aranacak))
                                                       || (a.DOCODE != null && a.DOCODE.ToLower().Contains(aranacak))
                                                       || (a.CARI_UNVAN != null && a.CARI_UNVAN.ToLower().Contains(aranacak))))
                        .Where(a => onayBekleyenler == null || onayBekleyenler.Contains(a.LOGICALREF))
                        .OrderByDescending(a => a.DATE_).ThenByDescending(a => a.LOGICALREF);

            // A take of 0 or less returns everything after skip. LOGICALREF breaks ties on equal
            // dates, so the order between pages is stable.
            return (take > 0 ? liste.Skip(skip).Take(take) : liste.Skip(skip)).ToList();
        }

        /// <summary>Siparişlerin belge takip numaralarını (DOCTRACKINGNR) Logo sipariş fişlerine yazar.</summary>
        public void UpdateDocTrackingNumbers(List<VW_001_01_ORFICHE> siparisler)
        {
            foreach (var siparis in siparisler)
            {
                // Each order is read and updated one at a time. Orders missing from ORFICHE are
                // skipped silently.
                var fis = new BLL_ORFICHE().GetAll(a => a.LOGICALREF == siparis.LOGICALREF).FirstOrDefault();
                if (fis == null)
                    continue;
                // A null tracking number is written as an empty string.
                fis.DOCTRACKINGNR = siparis.DOCTRACKINGNR ?? "";
                new BLL_ORFICHE().Update(fis);
            }
        }
    }
}
