using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.View
{
    /// <summary>Satılan malzemeler (VW_001_SALES_ITEMS: dönemlerin fatura satırları, cari ve malzeme kodlarıyla).</summary>
    public class BLL_VW_SALES_ITEMS : BllBaseAbstract<VW_001_SALES_ITEMS>
    {
        /// <summary>
        /// Detaylı malzeme raporu: tarih aralığında, verilen dönemde, trCodeArray'deki fiş türlerinde (boşsa hepsi),
        /// cari ve malzeme kodu süzgeçleriyle (boşsa hepsi) malzeme başına toplam miktar ve tutar. siralama 0 tutara,
        /// 1 miktara göre; tersIslem 1 ise azdan çoğa, değilse çoktan aza; ilk take malzeme.
        /// </summary>
        public List<MalzemeRaporSatiri> DetayliMalzemeRaporlari(DateTime tarih1, DateTime tarih2, List<short> trCodeArray, string cariKodu, string malzemeKodu, int take, int donemNo, int siralama, int tersIslem)
        {
            // Exclusive next-midnight bound, so all of tarih2's day is included.
            DateTime bitis = tarih2.Date.AddDays(1);
            trCodeArray = trCodeArray ?? new List<short>();
            // donemNo is always required. Empty client or item codes disable those filters.
            var satirlar = GetAll(a => a.DATE_ >= tarih1 && a.DATE_ < bitis && a.PERIODNR == donemNo
                                       && (string.IsNullOrEmpty(cariKodu) || a.CLIENT_CODE == cariKodu)
                                       && (string.IsNullOrEmpty(malzemeKodu) || a.ITEM_CODE == malzemeKodu))
                           .Where(a => trCodeArray.Count == 0 || trCodeArray.Contains(a.TRCODE))
                           .ToList();

            // Grouped in memory after ToList. A null AMOUNT or LINENET counts as 0.
            var gruplar = satirlar.GroupBy(a => new { a.STOCKREF, a.ITEM_CODE, a.ITEM_NAME })
                .Select(g => new MalzemeRaporSatiri
                {
                    STOCKREF = g.Key.STOCKREF,
                    ITEM_CODE = g.Key.ITEM_CODE,
                    ITEM_NAME = g.Key.ITEM_NAME,
                    TOPLAM_MIKTAR = g.Sum(a => a.AMOUNT ?? 0),
                    TOPLAM_TUTAR = g.Sum(a => a.LINENET ?? 0),
                    SATIR_SAYISI = g.Count()
                });

            // siralama 1 sorts by total quantity; any other value sorts by amount. For example,
            // siralama 1, tersIslem 0 and take 10 give the ten largest quantities. A take of 0 or
            // less returns every item.
            Func<MalzemeRaporSatiri, double> anahtar = siralama == 1 ? (Func<MalzemeRaporSatiri, double>)(a => a.TOPLAM_MIKTAR) : (a => a.TOPLAM_TUTAR);
            var sirali = tersIslem == 1 ? gruplar.OrderBy(anahtar) : gruplar.OrderByDescending(anahtar);
            return (take > 0 ? sirali.Take(take) : sirali).ToList();
        }
    }
}
