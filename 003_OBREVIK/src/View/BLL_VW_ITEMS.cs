/*
 * Searches stock items for display, picks the price that applies to each one, and reports which
 * items sold in a date range and which did not. The two search methods pass filters to
 * stored-procedure wrappers and wrap each returned row in a view object. That view object carries
 * the price entries deserialized from the row's XML and one chosen price. StokAra picks its price
 * through a cascade of customer, customer-group and general entries, and it merges rows of the
 * same item and unit into one entry. The sales reports filter stock lines by transaction codes 7
 * and 8 over whole days, and the category helper walks a category tree to collect product ids.
 */
using OBREVIK.Base;
using OBREVIK.SP;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Xml.Serialization;

namespace OBREVIK.View
{
    /// <summary>
    /// Business logic over the VW_001_ITEMS view; GetAll used in SatilmayanUrunler comes from the
    /// BllBaseAbstract base.
    /// </summary>
    public class BLL_VW_ITEMS : BllBaseAbstract<VW_001_ITEMS>
    {
        /// <summary>
        /// Returns one StokView per item and unit; rows that differ only in UB_LOGIC_REF are folded
        /// into one entry whose barcodes are joined with ", ".
        /// </summary>
        public List<StokView> StokAra(
            string aranan,
            string cariKod,
            string cariGrupKod,
            string tur,
            string kategori,
            int pType,
            int stokID,
            int mainUnit,
            string yetkiKodu,
            int skip,
            int take,
            int kategoriID,
            int depoNr = -1)
        {
            var parametre = new SP.Parametre.ITEMS_ONLINE.Parametre
            {
                PRM_ARANAN = aranan,
                PRM_SKIP = skip,
                PRM_TAKE = take,
                PRM_TUR = tur,
                PRM_KATEGORI = kategori,
                PRM_MAINUNIT = mainUnit,
                PRM_STOCKREF = stokID,
                PRM_DEPO = depoNr,
                PRM_KATEGORI_ID = kategoriID
            };
            // Paging (skip/take) and all filtering happen in the stored procedure; only price
            // selection and barcode merging happen here.
            var stokListesi1 = new BLL_SP_ITEMS_ONLINE().StokListesiOnline(parametre);
            var stokListesi = new List<StokView>();
            // Holds every row seen so far, so later rows can be compared against earlier ones for
            // the same item and unit.
            var uniqueObject = new HashSet<SP_001_01_ONLINE_ITEMS_Result>();
            foreach (var item in stokListesi1)
            {
                StokView stokView = new StokView();
                if (item.STOK_FIYATLARI != null)
                {
                    // A null authorization code is turned into the empty string, which the filter
                    // below treats as "accept any CYPHCODE"; the change persists for later loop
                    // iterations.
                    if (yetkiKodu == null)
                    {
                        yetkiKodu = "";
                    }

                    // STOK_FIYATLARI holds XML despite the property name STOK_FIYAT_JSON;
                    // malformed XML makes the deserializer throw, which aborts the whole search.
                    stokView.STOK_FIYAT_JSON = DeserializeXml<StokFiyatNesne>(item.STOK_FIYATLARI);
                    // Only entries of the requested price type (and, when given, the matching
                    // authorization code) are offered to the cascade in StokFiyatGetir.
                    stokView.FIYAT_OBJ = StokFiyatGetir(
                        stokView.STOK_FIYAT_JSON.FIYAT_LISTESI.Where(
                            a => a.PTYPE == pType &&
                            (yetkiKodu == string.Empty || a.CYPHCODE == yetkiKodu)
                            ).ToList(),
                            cariKod,
                            cariGrupKod,
                            item.VARIANT_CODE);

                }
                else
                {
                    // An item with no price XML gets a zero price in currency 160 with INCVAT 0,
                    // the same default StokFiyatGetir falls back to.
                    stokView.FIYAT_OBJ = new FIYAT_LISTESI
                    {
                        PRICE = 0,
                        CURRENCY = 160,
                        INCVAT = 0
                    };
                }
                stokView.STOK_KARTI = item;
                uniqueObject.Add(item);
                // The count is zero when no earlier row shares this row's LOGICALREF and
                // UNITLINEREF with a different UB_LOGIC_REF. In that case the row becomes a new
                // entry. Example: row A (ref 5, unit 1, UB 10, barcode "111") is added. Row B (5,
                // 1, UB 11, "222") then finds A, so it is merged instead.
                if (
                    uniqueObject.Where(x => x.LOGICALREF == item.LOGICALREF && x.UNITLINEREF == item.UNITLINEREF && x.UB_LOGIC_REF != item.UB_LOGIC_REF).Count() == 0)
                {
                    stokListesi.Add(stokView);
                }
                else
                {
                    // The first view built for this item and unit receives the merged barcode; the
                    // current stokView is discarded. If no such view exists, the row is dropped.
                    var existingStok = stokListesi.FirstOrDefault(x => x.STOK_KARTI.LOGICALREF == item.LOGICALREF && x.STOK_KARTI.UNITLINEREF == item.UNITLINEREF);

                    if(existingStok != null)
                    {
                        stokListesi.Remove(existingStok);
                        // This changes UNIT_BARCODE on the earlier row object itself, so in the
                        // example A's barcode becomes "111, 222". The Remove and Add pair moves
                        // the merged entry to the end of the list.
                        existingStok.STOK_KARTI.UNIT_BARCODE = existingStok.STOK_KARTI.UNIT_BARCODE + ", " + item.UNIT_BARCODE;
                        stokListesi.Add(existingStok);
                    }
                }
            }

            return stokListesi;
        }

        /// <summary>
        /// Variant of StokAra for the M120 procedure: it adds brand, special-code, id-list and
        /// current-user filters. It does no barcode merging, and it takes the first price entry
        /// rather than running a cascade.
        /// </summary>
        public List<M120StokView> M120StokAra(
            string aranan,
            string cariKod,
            string cariGrupKod,
            string tur,
            string kategori,
            int pType,
            int stokID,
            int mainUnit,
            int skip,
            int take,
            int cariID,
            string specode,
            string marka,
            string stokIdListesi,
            int tumStoklar,
            int extaccessFlags = -1,
            List<string> turArray = null,
            string yetkiKodArray = null)
        {
            var parametre = new SP.Parametre.M120_ITEMS_ONLINE.Parametre
            {
                PRM_ARANAN = aranan,
                PRM_SKIP = skip,
                PRM_TAKE = take,
                PRM_TUR = tur,
                PRM_KATEGORI = kategori,
                PRM_SPECODE = specode,
                PRM_MARKA = marka,
                PRM_MAINUNIT = mainUnit,
                PRM_STOCKREF = stokID,
                PRM_CARI_ID = cariID,
                PRM_TUM_STOKLAR = tumStoklar,
                PRM_URUN_ID_LIST = stokIdListesi,
                PRM_BIRIM_EXTACCESSFLAGS = extaccessFlags,
                PRM_CLIENT_ID = new BLL_SABIT().KullaniciVeDepoGetir().Kullanici.ID,
                PRM_TUR_LIST = "",
                PRM_YETKI_KODLARI = ""
            };
            // Type codes are sent as one delimited string with commas on both ends, e.g. ["A","B"]
            // becomes ",A,B,"; with no codes the parameter stays empty.
            if (turArray != null && turArray.Count > 0)
            {
                parametre.PRM_TUR_LIST = "," + string.Join(",", turArray) + ",";
            }

            if (!string.IsNullOrEmpty(yetkiKodArray))
            {
                // The caller's authorization codes are assumed to be comma-separated already; only
                // the outer commas are added, e.g. "X,Y" becomes ",X,Y,".
                parametre.PRM_YETKI_KODLARI = "," + yetkiKodArray + ",";
            }
            var stokListesi = new BLL_SP_M120_ITEMS_ONLINE().StokListesiOnline(parametre);
            var m120StokListesi = new List<M120StokView>();

            foreach (var item in stokListesi)
            {
                M120StokView m120StokView = new M120StokView();
                if (item.STOK_FIYATLARI != null)
                {
                    m120StokView.STOK_FIYAT_JSON = DeserializeXml<M120StokFiyatNesne>(item.STOK_FIYATLARI);
                    // With an empty price list FIYAT_OBJ is left as the new view object
                    // initialized it, not set to the zero default used below.
                    if(m120StokView.STOK_FIYAT_JSON.FIYAT_LISTESI.Count > 0) m120StokView.FIYAT_OBJ = m120StokView.STOK_FIYAT_JSON.FIYAT_LISTESI.FirstOrDefault();

                }
                else
                {
                    m120StokView.FIYAT_OBJ = new M120_FIYAT_LISTESI
                    {
                        PRICE = 0,
                        CURRENCY = 160,
                        INCVAT = 0
                    };
                }
                m120StokView.STOK_KARTI = item;
                m120StokListesi.Add(m120StokView);
            }

            return m120StokListesi;
        }

        /// <summary>
        /// Deserializes an XML string into T with XmlSerializer; the StringReader is disposed once
        /// the object is read.
        /// </summary>
        public T DeserializeXml<T>(string input) where T : class
        {
            var ser = new XmlSerializer(typeof(T));

            using (StringReader sr = new StringReader(input))
            {
                return (T)ser.Deserialize(sr);
            }
        }

        /// <summary>
        /// Chooses one price entry in priority order. When there is more than one candidate, it
        /// tries entries for this customer code first, then entries for the customer group code,
        /// then general entries with both codes empty. Within the first of those sets that is
        /// non-empty, it takes a variant match first and otherwise an entry with an empty variant.
        /// If neither exists, it returns the zero default and does not try the next set.
        /// </summary>
        FIYAT_LISTESI StokFiyatGetir(
            List<FIYAT_LISTESI> stokFiyatListesi,
            string cariKod,
            string cariGrupKod,
            string varyantKodu)
        {
            // Zero-price default returned whenever no entry qualifies; all paths assign liste, so
            // the instance created below is always replaced.
            var m_FIYAT_LISTESI = new FIYAT_LISTESI
            {
                PRICE = 0,
                CURRENCY = 160,
                INCVAT = 0
            };
            var liste = new FIYAT_LISTESI();
            if (stokFiyatListesi.Count <= 0)
            {
                liste = m_FIYAT_LISTESI;
            }
            else if (stokFiyatListesi.Count == 1)
            {
                // A single candidate is returned without checking customer, group or variant
                // codes.
                liste = stokFiyatListesi[0];
            }
            else if (stokFiyatListesi.Count > 1)
            {
                // Example: entries {client "C1", variant ""} and {client "", group "", variant ""}
                // with cariKod "C1" and variant "V2". The client set is non-empty, V2 is missing,
                // and the empty-variant C1 entry is returned.
                var fiyat = stokFiyatListesi.Where(a => a.CLIENTCODE == cariKod).ToList();
                if (fiyat.Count > 0)
                {
                    var fiyatVar = fiyat.Where(a => a.VARIANTCODE == varyantKodu).FirstOrDefault();
                    if (fiyatVar != null)
                    {
                        liste = fiyatVar;
                    }
                    else
                    {
                        var fiyatNull = fiyat.Where(a => a.VARIANTCODE == "").FirstOrDefault();
                        if (fiyatNull != null)
                        {
                            liste = fiyatNull;
                        }
                        else
                        {
                            liste = m_FIYAT_LISTESI;
                        }
                    }

                }
                else
                {
                    // The empty-group guard keeps an empty cariGrupKod from matching general
                    // entries here; those are handled in the last branch.
                    var fiyatGrup = stokFiyatListesi.Where(a => a.CLSPECODE == cariGrupKod && a.CLSPECODE != "").ToList();
                    if (fiyatGrup.Count > 0)
                    {
                        var fiyatGrupVar = fiyatGrup.Where(a => a.VARIANTCODE == varyantKodu).FirstOrDefault();
                        if (fiyatGrupVar != null)
                        {
                            liste = fiyatGrupVar;
                        }
                        else
                        {
                            var fiyatGrupNull = fiyatGrup.Where(a => a.VARIANTCODE == "").FirstOrDefault();
                            if (fiyatGrupNull != null)
                            {
                                liste = fiyatGrupNull;
                            }
                            else
                            {
                                liste = m_FIYAT_LISTESI;
                            }
                        }
                    }
                    else
                    {
                        // General entries are only those with both customer and group code empty.
                        var fiyatDigerleri = stokFiyatListesi.Where(a => a.CLIENTCODE == "" && a.CLSPECODE == "").ToList();
                        if (fiyatDigerleri.Count > 0)
                        {
                            var fiyatDigerleriVar = fiyatDigerleri.Where(a => a.VARIANTCODE == varyantKodu).FirstOrDefault();
                            if (fiyatDigerleriVar != null)
                            {
                                liste = fiyatDigerleriVar;
                            }
                            else
                            {
                                var fiyatDigerleriNull = fiyatDigerleri.Where(a => a.VARIANTCODE == "").FirstOrDefault();
                                if (fiyatDigerleriNull != null)
                                {
                                    liste = fiyatDigerleriNull;
                                }
                                else
                                {
                                    liste = m_FIYAT_LISTESI;
                                }
                            }
                        }
                        else
                        {
                            liste = m_FIYAT_LISTESI;
                        }
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Simpler cascade without variant handling: the first entry for the customer code wins,
        /// then the first non-empty group code match, then the first general entry, else the zero
        /// default.
        /// </summary>
        M120_FIYAT_LISTESI M120StokFiyatGetir(
            List<M120_FIYAT_LISTESI> stokFiyatListesi,
            string cariKod,
            string cariGrupKod)
        {
            var m_FIYAT_LISTESI = new M120_FIYAT_LISTESI
            {
                PRICE = 0,
                CURRENCY = 160,
                INCVAT = 0
            };
            var liste = new M120_FIYAT_LISTESI();
            if (stokFiyatListesi.Count <= 0)
            {
                liste = m_FIYAT_LISTESI;
            }
            else if (stokFiyatListesi.Count > 0)
            {
                var fiyat = stokFiyatListesi.Where(a => a.CLIENTCODE == cariKod).FirstOrDefault();
                if (fiyat != null)
                {
                    liste = fiyat;
                }
                else
                {
                    var fiyatGrup = stokFiyatListesi.Where(a => a.CLSPECODE == cariGrupKod && a.CLSPECODE != "").FirstOrDefault();
                    if (fiyatGrup != null)
                    {
                        liste = fiyatGrup;
                    }
                    else
                    {
                        var fiyatGrupNull = stokFiyatListesi.Where(a => a.CLIENTCODE == "" && a.CLSPECODE == "").FirstOrDefault();
                        if (fiyatGrupNull != null)
                        {
                            liste = fiyatGrupNull;

                        }
                        else
                        {
                            liste = m_FIYAT_LISTESI;
                        }
                    }
                }
            }
            return liste;
        }

        /// <summary>
        /// Returns items with no stock line of transaction code 7 or 8 between the start day and
        /// the end day, both whole days included.
        /// </summary>
        public List<VW_001_ITEMS> SatilmayanUrunler(DateTime tarih1, DateTime tarih2)
        {
            // The ToShortDateString and Parse round trip drops the time of day (for example 14:30
            // becomes midnight). The end bound moves to the next midnight, so lines anywhere on
            // the end day pass the strict less-than test.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1);

            List<int> trCodeList = new List<int>() { 7, 8 };
            BLL_VW_STLINE bLL_VW_STLINE = new BLL_VW_STLINE();

            var stlineList = bLL_VW_STLINE.GetAll(
                a => a.DATE_ >= tarih1
                && a.DATE_ < tarih2
                && trCodeList.Contains(a.TRCODE ?? -1)
                ).ToList();

            // Distinct stock refs that had movement; a null STOCKREF becomes -1, which is kept in
            // the exclusion list.
            List<int> hareketGorenMalzemeIdList = stlineList.GroupBy(a => a.STOCKREF).Select(g => g.Key ?? -1).ToList();

            return GetAll(a => !hareketGorenMalzemeIdList.Contains(a.LOGICALREF)).ToList();
        }

        /// <summary>
        /// Returns the first price-list row for the stock card, restricted to the variant when one
        /// is given. With no rows it returns an empty LG_001_PRCLIST object rather than null.
        /// </summary>
        public LG_001_PRCLIST MalzemeFiyatGetir(int stokID,string varyantKodu=null)
        {
            LG_001_PRCLIST liste = new LG_001_PRCLIST();
            List<LG_001_PRCLIST> stokFiyatListesi = new BLL_PRCLIST().GetAll(a => a.CARDREF == stokID && (string.IsNullOrEmpty(varyantKodu) || a.VARIANTCODE == varyantKodu)).ToList();
            if(stokFiyatListesi.Count > 0)liste =  stokFiyatListesi.FirstOrDefault();
            return liste;
        }

        /// <summary>
        /// Totals quantity and amount per item over code 7 and 8 lines in the same whole-day window
        /// as SatilmayanUrunler, highest quantity first.
        /// </summary>
        public List<VW_001_01_STLINE> CokSatilanUrunler(DateTime tarih1, DateTime tarih2)
        {
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddDays(1);

            List<int> trCodeList = new List<int>() { 7, 8 };

            BLL_VW_STLINE bLL_VW_STLINE = new BLL_VW_STLINE();

            var list = bLL_VW_STLINE.GetAll(
                a => a.DATE_ >= tarih1
                && a.DATE_ < tarih2
                && trCodeList.Contains(a.TRCODE ?? -1)
                )
                   .ToList()
                   .GroupBy(a =>
                       new {
                           a.STOCKREF,
                           a.IS_DEFINITION,
                           a.ITEM_SPECODE,
                           a.ITEM_SPECODE2,
                           a.ITEM_SPECODE3,
                           a.ITEM_SPECODE4,
                           a.ITEM_SPECODE5,
                           a.ITEM_CODE,
                           a.ITEM_CYPHCODE,
                           a.ITEM_PRODUCERCODE
                       })
                   .Select(g => new VW_001_01_STLINE
                   {
                       STOCKREF = g.Key.STOCKREF,
                       IS_DEFINITION = g.Key.IS_DEFINITION,
                       ITEM_SPECODE = g.Key.ITEM_SPECODE,
                       ITEM_SPECODE2 = g.Key.ITEM_SPECODE2,
                       ITEM_SPECODE3 = g.Key.ITEM_SPECODE3,
                       ITEM_SPECODE4 = g.Key.ITEM_SPECODE4,
                       ITEM_SPECODE5 = g.Key.ITEM_SPECODE5,
                       ITEM_CODE = g.Key.ITEM_CODE,
                       ITEM_CYPHCODE = g.Key.ITEM_CYPHCODE,
                       ITEM_PRODUCERCODE = g.Key.ITEM_PRODUCERCODE,
                       AMOUNT = g.ToList().Sum(a => a.AMOUNT),
                       TOTAL = g.ToList().Sum(a => a.TOTAL)
                   })
                   .ToList()
                   .OrderByDescending(a => a.AMOUNT)
                   .ToList();
            return list;
        }

        /// <summary>
        /// Collects product ids of a category and all its descendants, depth first. Ids in idList
        /// come first, then this category's ids, then each child's. Duplicates are kept.
        /// </summary>
        public List<int> AltKategoriUrunIdleriGetir(int parentID, List<int> idList = null)
        {
            List<int> urunIDleri = new List<int>();

            // Each call copies the incoming list into a new one, so the caller's list is not
            // modified.
            if(idList != null)
            {
                urunIDleri.AddRange(idList);
            }
            BLL_VW_KATEGORI bLL_VW_KATEGORI = new BLL_VW_KATEGORI();
            VW_001_KATEGORI vW_005_02_STORE_PRODUCT_SELECTION = bLL_VW_KATEGORI.GetirID(parentID);
            // URUNLER holds a JSON array of ints; null is read as an empty array. Example: parent
            // "[10,11]" with one child "[12]" yields [10,11,12].
            urunIDleri.AddRange(Newtonsoft.Json.JsonConvert.DeserializeObject<List<int>>(vW_005_02_STORE_PRODUCT_SELECTION.URUNLER ?? "[]"));

            foreach (var kategori in bLL_VW_KATEGORI.GetAll(a => a.PARENT_ID == vW_005_02_STORE_PRODUCT_SELECTION.ID).ToList())
            {
                // The accumulated list is passed down and replaced by the child's result, so ids
                // gathered from earlier siblings carry forward.
                urunIDleri = AltKategoriUrunIdleriGetir(kategori.ID, urunIDleri);
            }
            return urunIDleri;
        }
    }
}
