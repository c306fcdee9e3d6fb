using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Stok hareketleri (VW_001_01_STLINE): fatura, irsaliye ve stok fişi satırları; PL_WEB_API'nin kullandığı sorgular.</summary>
    public partial class BLL_VW_STLINE
    {
        /// <summary>Faturanın satırları (INVOICEREF), satır sırasıyla.</summary>
        public List<VW_001_01_STLINE> GetirFaturaID(int faturaID, string firmaDonem)
        {
            return GetAll(a => a.INVOICEREF == faturaID).OrderBy(a => a.INVOICELNNO).ToList();
        }

        /// <summary>Stok fişinin (irsaliye, ambar fişi) satırları (STFICHEREF), satır sırasıyla.</summary>
        public List<VW_001_01_STLINE> GetirStokFisID(int stokFisID, string firmaDonem)
        {
            return GetAll(a => a.STFICHEREF == stokFisID).OrderBy(a => a.STFICHELNNO).ToList();
        }

        /// <summary>
        /// Kontrollü sevk onayı: irsaliyenin malzeme satırları ve her satırda sevk edilen miktarın bağlı sipariş satırındaki
        /// miktardan farkı (DEGISEN_MIKTAR); miktarı değişen malzemelerin kodları DEGISEN_STOKLAR'da.
        /// </summary>
        public KONTROOLU_SEVK_STOK_FIS_SONUC KontrolluOnayStokFisHareketleriGetirStokFisID(int stokFisID)
        {
            // Only lines with LINETYPE 0 are compared and returned; every other line type is left
            // out of the result.
            var satirlar = GetirStokFisID(stokFisID, "").Where(a => a.LINETYPE == 0).ToList();
            // Lines without an order link (ORDTRANSREF 0 or less) are kept out of the lookup;
            // below they get DEGISEN_MIKTAR 0.
            var siparisSatirRefleri = satirlar.Where(a => a.ORDTRANSREF > 0).Select(a => a.ORDTRANSREF).ToList();
            // All linked order lines are read in one query, and each shipped line is then matched
            // in memory.
            var siparisSatirlari = new BLL_ORFLINE().GetAll(a => siparisSatirRefleri.Contains(a.LOGICALREF)).ToList();

            var sonuc = new KONTROOLU_SEVK_STOK_FIS_SONUC
            {
                STOK_HAREKETLERI = new List<VW_001_01_STLINE_KONTROLLU_SEVK>(),
                DEGISEN_STOKLAR = new List<string>()
            };
            foreach (var satir in satirlar)
            {
                // A JSON round trip copies every same-named property of the view row into the
                // result type, so renaming a property on either side drops it silently.
                var kontrollu = Newtonsoft.Json.JsonConvert.DeserializeObject<VW_001_01_STLINE_KONTROLLU_SEVK>(Newtonsoft.Json.JsonConvert.SerializeObject(satir));
                var siparisSatiri = siparisSatirlari.FirstOrDefault(a => a.LOGICALREF == satir.ORDTRANSREF);
                // Shipped 8 against an ordered 10 gives -2. A null amount counts as 0. A line with
                // no matching order line gets 0, so it is never reported as changed.
                kontrollu.DEGISEN_MIKTAR = siparisSatiri == null ? 0 : (satir.AMOUNT ?? 0) - (siparisSatiri.AMOUNT ?? 0);
                sonuc.STOK_HAREKETLERI.Add(kontrollu);
                // Each item code is listed once, in the order its first changed line appears.
                if (kontrollu.DEGISEN_MIKTAR != 0 && !sonuc.DEGISEN_STOKLAR.Contains(satir.ITEM_CODE))
                    sonuc.DEGISEN_STOKLAR.Add(satir.ITEM_CODE);
            }
            return sonuc;
        }

        /// <summary>
        /// Satış elemanı hedefi için bir malzemenin (kodu) tarih aralığındaki hareket toplamları. modul 1 satış (fatura
        /// TRCODE 7, 8), 2 satış iadesi (TRCODE 2, 3), diğerleri tüm hareketler. miktarBirimDetayID verilirse yalnızca o
        /// birimdeki satırlar, -1 ise ana birime çevrilmiş miktarlar toplanır.
        /// </summary>
        public HedefMalzemeHareketSonuc HedeflenenMalzemeHareketleri(string malzemeBilgisi, int miktarBirimDetayID, int modul, DateTime tarih1, DateTime tarih2)
        {
            // The end bound is the exclusive midnight after tarih2, so all of tarih2 counts
            // whatever its time part. For example, 14:30 on the 5th becomes 00:00 on the 6th.
            DateTime bitis = tarih2.Date.AddDays(1);
            // ToList ends the query here; the TRCODE choice by modul is then applied in memory.
            var satirlar = GetAll(a => a.ITEM_CODE == malzemeBilgisi && a.LINETYPE == 0 && a.DATE_ >= tarih1 && a.DATE_ < bitis
                                       && (miktarBirimDetayID == -1 || a.UOMREF == miktarBirimDetayID)).ToList()
                           .Where(a => modul == 1 ? (a.TRCODE == 7 || a.TRCODE == 8)
                                     : modul == 2 ? (a.TRCODE == 2 || a.TRCODE == 3)
                                     : true)
                           .ToList();

            // The -1 unit conversion is AMOUNT * UINFO2 / UINFO1. For example, 3 * 12 / 1 = 36.
            // When UINFO1 is null or 0 the raw AMOUNT is used, which avoids dividing by zero. A
            // null UINFO2 counts as 1.
            return new HedefMalzemeHareketSonuc
            {
                ToplamMiktar = satirlar.Sum(a => miktarBirimDetayID == -1 && (a.UINFO1 ?? 0) != 0
                                                   ? (a.AMOUNT ?? 0) * (a.UINFO2 ?? 1) / a.UINFO1.Value
                                                   : (a.AMOUNT ?? 0)),
                ToplamTutar = satirlar.Sum(a => a.LINENET)
            };
        }

        /// <summary>
        /// Malzeme hareket raporu. lineType 100 tüm satır türleri; trCodeArray boşsa tüm hareketler; depoNr -1 tüm ambarlar;
        /// itemSpecode / fisSpecode boşsa süzülmez; tarih verilmezse sınır yok; sadeceSatisElemanlilar 1 ise yalnızca satış
        /// elemanı olan hareketler; cancelled iptal durumu (0 iptal edilmemiş, 1 iptal edilmiş, -1 hepsi).
        /// </summary>
        public List<VW_001_01_STLINE> MalzemeHareketGetir(string aranan, short lineType, List<short> trCodeArray, short depoNr, string itemSpecode, string fisSpecode, DateTime? tarih1, DateTime? tarih2, short sadeceSatisElemanlilar, short cancelled)
        {
            // A null search text means no search. Both sides are lowercased, so matching ignores
            // case.
            string aranacak = (aranan ?? "").ToLower();
            // A null TRCODE list is treated as empty, which means no TRCODE filter.
            trCodeArray = trCodeArray ?? new List<short>();
            // As above, the exclusive end is the midnight after tarih2; with no tarih2 there is no
            // upper bound.
            DateTime? bitis = tarih2.HasValue ? tarih2.Value.Date.AddDays(1) : (DateTime?)null;
            // The newest rows come first, and LOGICALREF breaks ties on the same date. A null
            // TRCODE is compared as -1.
            return GetAll(a => (lineType == 100 || a.LINETYPE == lineType)
                               && (depoNr == -1 || a.SOURCEINDEX == depoNr)
                               && (string.IsNullOrEmpty(itemSpecode) || a.ITEM_SPECODE == itemSpecode)
                               && (string.IsNullOrEmpty(fisSpecode) || a.SPECODE == fisSpecode)
                               && (tarih1 == null || a.DATE_ >= tarih1)
                               && (bitis == null || a.DATE_ < bitis)
                               && (sadeceSatisElemanlilar != 1 || a.SALESMANREF > 0)
                               && (cancelled == -1 || a.CANCELLED == cancelled)
                               && (aranacak == "" || (a.ITEM_CODE != null && a.ITEM_CODE.ToLower().Contains(aranacak))
                                                  || (a.IS_DEFINITION != null && a.IS_DEFINITION.ToLower().Contains(aranacak))))
                   .Where(a => trCodeArray.Count == 0 || trCodeArray.Contains((short)(a.TRCODE ?? -1)))
                   .OrderByDescending(a => a.DATE_).ThenByDescending(a => a.LOGICALREF).ToList();
        }
    }
}
