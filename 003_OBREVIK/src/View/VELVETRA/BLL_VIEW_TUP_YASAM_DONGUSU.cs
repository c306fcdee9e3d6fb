/*
 * Builds filtered and grouped reports over the tube lifecycle view and turns delivery receipts
 * into lists of line items. Listele is the core query: it widens the date range to whole days,
 * applies optional filters that sentinel values switch off, and sorts by operation date. The four
 * Tyd grouping methods and MalteslimFisleriTYD call it and group its result in memory. The two
 * receipt-detail methods share one lookup order: load receipt headers by document code, take the
 * latest creation day, fetch the lifecycle rows for that day, then append the receipts' own stock
 * lines. The M120 methods query the view directly through a new model context.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using OBVOTIX;

namespace OBREVIK.View.VELVETRA
{
    /// <summary>
    /// Business layer over the tube lifecycle view. Most methods reach the view through the
    /// inherited GetAll with a predicate; the M120 methods open a model context instead.
    /// </summary>
    public class BLL_VIEW_TUP_YASAM_DONGUSU : BllBaseAbstract<ZEN_VW_001_01_TUP_YASAM_DONGUSU>
    {
        /// <summary>
        /// Each filter is optional. An empty aranan or seriNo, an empty dolumPartiNo or
        /// dolumSeriNo, -1 for an id or warehouse number, or an empty hareketTipiListesi disables
        /// that condition. aranan is matched case-insensitively as a substring of the tube serial,
        /// the customer or the stock name, and any one match is enough. seriNo needs an exact
        /// serial match.
        /// </summary>
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> Listele(string aranan, int tkkID, List<short> hareketTipiListesi, DateTime tarih1, DateTime tarih2, int musteriID, string dolumPartiNo, string dolumSeriNo, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr,string seriNo)
        {
            // Round-trips through the short date string to drop the time part. For example, 5
            // March 14:30 becomes 5 March 00:00. This makes the lower bound include the whole
            // first day.
            tarih1 = DateTime.Parse(tarih1.ToShortDateString());
            // Moves the upper bound to the last second of its day, so 7 March 09:00 becomes 7
            // March 23:59:59. Operations later on that day are then still inside the inclusive
            // range.
            tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);
            // Results are sorted oldest first by operation date and materialised as a list, so the
            // callers below group in memory.
            return new BLL_VIEW_TUP_YASAM_DONGUSU().GetAll(
                a =>
                    (aranan == string.Empty ? true : a.TUP_SERI.ToLower().Contains(aranan.ToLower()) || a.MUSTERI.ToLower().Contains(aranan.ToLower()) || a.TUP_STOK_ADI.ToLower().Contains(aranan.ToLower())) &&
                    (seriNo == string.Empty ? true : a.TUP_SERI == seriNo) &&
                    a.ISLEM_TARIHI <= tarih2 && a.ISLEM_TARIHI >= tarih1 &&
                    (tkkID == -1 ? true : a.TUP_KIMLIK_KART_ID == tkkID) &&
                    (hareketTipiListesi.Count <= 0 ? true : hareketTipiListesi.Contains(a.HAREKET_TIPI.Value)) &&
                    (musteriID == -1 ? true : a.MUSTERI_ID == musteriID) &&
                    (dolumPartiNo == "" ? true : a.DOLUM_PARTI_NO.ToLower().Contains(dolumPartiNo.ToLower())) &&
                    (dolumSeriNo == "" ? true : a.DOLUM_SERI_NO.ToLower().Contains(dolumSeriNo.ToLower())) &&
                    (tupStokID == -1 ? true : a.TUP_STOK_ID == tupStokID) &&
                    (tupSahipID == -1 ? true : a.TUP_SAHIBI_ID == tupSahipID) &&
                    (kaynakDepoNr == -1 ? true : a.ISLEM_CIKIS_DEPO_NR == kaynakDepoNr) &&
                    (hedefDepoNr == -1 ? true : a.ISLEM_HEDEF_DEPO_NR == hedefDepoNr)).OrderBy(a => a.ISLEM_TARIHI).ToList();
        }

        /// <summary>
        /// Groups the filtered movements by tube stock. Each group carries its row count and the
        /// rows themselves.
        /// </summary>
        public List<TYD_STOK_GRUP> TydStokBazli(string aranan, int tkkID, List<short> hareketTipiListesi, DateTime tarih1, DateTime tarih2, int musteriID, string dolumPartiNo, string dolumSeriNo, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {
            // Passes an empty serial, so this grouping never filters by serial number.
            return Listele(aranan, tkkID, hareketTipiListesi, tarih1, tarih2, musteriID, dolumPartiNo, dolumSeriNo, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr,"").GroupBy(c => new { c.TUP_STOK_ID, c.TUP_STOK_ADI }).Select(gcs => new TYD_STOK_GRUP { TUP_STOK_ID = gcs.Key.TUP_STOK_ID.Value, TUP_STOK_ADI = gcs.Key.TUP_STOK_ADI, DETAY_SAYISI = gcs.ToList().Count(), DETAYLAR = gcs.ToList() }).ToList();
        }

        /// <summary>
        /// Groups the filtered movements by movement type and its name. Each group carries its row
        /// count and rows. The serial filter is disabled here as well.
        /// </summary>
        public List<TYD_HAREKET_TIP_GRUP> TydHareketDurumBazli(string aranan, int tkkID, List<short> hareketTipiListesi, DateTime tarih1, DateTime tarih2, int musteriID, string dolumPartiNo, string dolumSeriNo, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {
            return Listele(aranan, tkkID, hareketTipiListesi, tarih1, tarih2, musteriID, dolumPartiNo, dolumSeriNo, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr,"").GroupBy(c => new { c.HAREKET_TIPI, c.HAREKET_ADI }).Select(gcs => new TYD_HAREKET_TIP_GRUP { HAREKET_TIPI = gcs.Key.HAREKET_TIPI.Value, HAREKET_ADI = gcs.Key.HAREKET_ADI, DETAY_SAYISI = gcs.ToList().Count(), DETAYLAR = gcs.ToList() }).ToList();
        }

        /// <summary>
        /// Groups the filtered movements by customer. Rows without a customer id are dropped before
        /// grouping, so every group key has an id to read with Value.
        /// </summary>
        public List<TYD_MUSTERI_GRUP> TydMusteriBazli(string aranan, int tkkID, List<short> hareketTipiListesi, DateTime tarih1, DateTime tarih2, int musteriID, string dolumPartiNo, string dolumSeriNo, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr)
        {
            return Listele(aranan, tkkID, hareketTipiListesi, tarih1, tarih2, musteriID, dolumPartiNo, dolumSeriNo, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr,"").Where(a=>a.MUSTERI_ID.HasValue).GroupBy(c => new { c.MUSTERI_ID, c.MUSTERI }).Select(gcs => new TYD_MUSTERI_GRUP { MUSTERI_ID = gcs.Key.MUSTERI_ID.Value, MUSTERI = gcs.Key.MUSTERI, DETAY_SAYISI = gcs.ToList().Count(), DETAYLAR = gcs.ToList() }).ToList();
        }

        /// <summary>
        /// Groups the filtered movements per tube identity card and serial. Unlike the other
        /// groupings, this one passes seriNo through, so a single tube's history can be requested.
        /// </summary>
        public List<TYD_TKK_GRUP> TydTkkBazli(string aranan, int tkkID, List<short> hareketTipiListesi, DateTime tarih1, DateTime tarih2, int musteriID, string dolumPartiNo, string dolumSeriNo, int tupStokID, int tupSahipID, short kaynakDepoNr, short hedefDepoNr,string seriNo)
        {
            return Listele(aranan, tkkID, hareketTipiListesi, tarih1, tarih2, musteriID, dolumPartiNo, dolumSeriNo, tupStokID, tupSahipID, kaynakDepoNr, hedefDepoNr,seriNo).GroupBy(c => new { c.TUP_KIMLIK_KART_ID, c.TUP_SERI }).Select(gcs => new TYD_TKK_GRUP { TUP_KIMLIK_KART_ID = gcs.Key.TUP_KIMLIK_KART_ID.Value, TUP_SERI = gcs.Key.TUP_SERI, DETAY_SAYISI = gcs.ToList().Count(), DETAYLAR = gcs.ToList() }).ToList();
        }

        /// <summary>
        /// Uses only the search text, the movement types and the date range; every other Listele
        /// filter gets its off value. Rows are grouped by operation batch number and customer,
        /// which yields one group per receipt and customer. No count is stored on the group.
        /// </summary>
        public List<MTM_GRUP> MalteslimFisleriTYD(string aranan, List<short> hareketTurleri, DateTime tarih1, DateTime tarih2)
        {
            return Listele(aranan, -1, hareketTurleri, tarih1, tarih2, -1, "", "", -1, -1, -1, -1,"").GroupBy(c => new { c.ISLEM_PARTI_NO, c.MUSTERI_ID, c.MUSTERI }).Select(gcs => new MTM_GRUP { ISLEM_PARTI_NO = gcs.Key.ISLEM_PARTI_NO, MUSTERI_ID = gcs.Key.MUSTERI_ID, MUSTERI_UNVANI = gcs.Key.MUSTERI, DETAYLAR = gcs.ToList() }).ToList();
        }

        /// <summary>
        /// Reads the stock receipt view rather than the lifecycle view, and takes the dates exactly
        /// as given, with no whole-day widening. Rows without a document code are excluded.
        /// islemTuru 2 limits the result to transaction code 25; the default -1, or any other
        /// value, keeps all codes.
        /// </summary>
        public List<STFICHE_GRUP> MalteslimFisleriFisBazli(string aranan, List<short> hareketTurleri, DateTime tarih1, DateTime tarih2,int? islemTuru=-1)
        {
            // Grouping by document code happens after ToList, in memory. The customer name, date
            // and code of each group come from its first row, so when several receipts share a
            // code, those values depend on the order GetAll returns.
            return (new BLL_VW_STFICHE()).GetAll(a => (aranan == string.Empty ? true : a.CARIUNVAN.ToLower().Contains(aranan.ToLower()) || a.FICHENO.ToLower().Contains(aranan.ToLower()) || a.GENEXP6.ToLower().Contains(aranan.ToLower())) && a.DATE_ <= tarih2 && a.DATE_ >= tarih1 && !string.IsNullOrEmpty(a.DOCODE) && (islemTuru==2?a.TRCODE==25:true)).ToList().GroupBy(c => new { c.DOCODE }).Select(a => new STFICHE_GRUP { DOCODE = a.Key.DOCODE, CARIUNVAN = a.First().CARIUNVAN, DATE_ = a.First().DATE_, TRCODE = a.First().TRCODE, DETAYLAR = a.ToList() }).ToList();
        }


        /// <summary>
        /// Returns an empty list when no receipt header has the given document code. Otherwise the
        /// list holds tube and gas lines built from lifecycle rows first, then the receipts' other
        /// stock lines.
        /// </summary>
        public List<LS_SiparisDetay> MalTeslimFisiWithFisDetay(string docode)
        {
            List<LG_001_01_STFICHE> fisList = (new BLL_STFICHE()).GetAll(a => a.DOCODE == docode).ToList();

            // Takes the latest header creation time as the receipt date. A header with no creation
            // time counts as now.
            var maxDate = fisList.Count > 0 ? fisList.Max(p => p.CAPIBLOCK_CREADEDDATE ?? DateTime.Now) : DateTime.Now;//son fiş tarihi


            List<int> fisIdArray = fisList.Select(p => p.LOGICALREF).ToList();
            List<string> fisStrIdArray = fisList.Select(p => p.LOGICALREF.ToString()).ToList();

            List<LS_SiparisDetay> fisDetaylari = new List<LS_SiparisDetay>();

            if (fisList.Count > 0)
            {
                #region dönüsüm hareketlerinin fiş detayına dönüştürülmesi

                // Keeps only lifecycle rows whose batch number is the document code and whose
                // operation falls on the same calendar day as maxDate. TruncateTime compares the
                // dates in the database.
                List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> donusumDetaylar = GetAll(a => a.ISLEM_PARTI_NO == docode && DbFunctions.TruncateTime(a.ISLEM_TARIHI) == DbFunctions.TruncateTime(maxDate)).ToList();
                if (donusumDetaylar.Count == 0)
                {
                    // Fallback for rows whose batch number holds a header's LOGICALREF as text
                    // instead of the document code.
                    donusumDetaylar = GetAll(a => fisStrIdArray.Contains(a.ISLEM_PARTI_NO) && DbFunctions.TruncateTime(a.ISLEM_TARIHI) == DbFunctions.TruncateTime(maxDate)).ToList(); //2023 tarihine kadar yapılan mtm için
                }
                foreach (ZEN_VW_001_01_TUP_YASAM_DONGUSU detay in donusumDetaylar)
                {
                    // Loads the stock item for every row, one query per row. The item supplies the
                    // extra names below and may be null.
                    LG_001_ITEMS stokItem = (new BLL_ITEMS()).GetAll(x => x.LOGICALREF == detay.TUP_STOK_ID).FirstOrDefault();

                    List<short> tupHareketTurDonusumBeklenen = new List<short>();
                    tupHareketTurDonusumBeklenen.Add(6);
                    tupHareketTurDonusumBeklenen.Add(7);
                    tupHareketTurDonusumBeklenen.Add(8);
                    tupHareketTurDonusumBeklenen.Add(9);

                    List<short> tupHareketTurDonusumTeslimEdilen = new List<short> { 4, 5, 10, 11 };

                    // Picks the transaction code from the movement type. Types 6 to 9 give 8, and
                    // types 4, 5, 10 and 11 give 1. Any other type, or a null type (read as -1),
                    // keeps the default 8. For example, type 10 matches only the second list and
                    // gives 1.
                    short trCode = 8;
                    if (tupHareketTurDonusumBeklenen.Contains(detay.HAREKET_TIPI ?? -1))
                    {
                        trCode = 8;
                    }
                    else if (tupHareketTurDonusumTeslimEdilen.Contains(detay.HAREKET_TIPI ?? -1))
                    {
                        trCode = 1; //fiş yazamadan sadece sanal depo miktarı takibi için giriş fişi çıkarıp sonra mtm fişine dönüştürüyoruz
                    }

                    // Each lifecycle row stands for one tube, so the line quantity is fixed at one
                    // piece, and the serial doubles as the barcode.
                    LS_SiparisDetay tupSiparisDetay = new LS_SiparisDetay
                    {
                        AMOUNT = 1,
                        UNITLINE_CODE = "Ad",
                        UNITLINE_NAME = "Adet",
                        SPECODE = "TUP",
                        SPECODE2 = detay.TUP_SERI,
                        STOCKREF = detay.TUP_STOK_ID,
                        STOCK_CODE = detay.TUP_STOK_ADI,
                        STOCK_NAME = detay.TUP_STOK_ADI,
                        STOCK_NAME2 = stokItem?.NAME2,
                        STOCK_NAME3 = stokItem?.NAME3,
                        STOCK_NAME4 = stokItem?.NAME4,
                        TUP_HAREKET_TUR_ID = detay.HAREKET_TIPI,
                        TRCODE = trCode,
                        TUP_BARKOD = detay.TUP_SERI,
                        CLIENTREF = detay.ISLEM_YAPILAN_CARI_ID
                    };
                    // The tube line is added before its gas line, so each gas line directly
                    // follows its tube.
                    fisDetaylari.Add(tupSiparisDetay);


                    // The gas JSON is parsed only when it is present. At most one gas line is
                    // added per tube.
                    if (!string.IsNullOrEmpty(detay.GAZ_HAREKET_JSON))
                    {
                        List<dynamic> gazHareketDonusumler = Newtonsoft.Json.JsonConvert.DeserializeObject<List<dynamic>>(detay.GAZ_HAREKET_JSON);

                        if (gazHareketDonusumler.Count > 0)
                        {
                            var lastDonusum = gazHareketDonusumler.FirstOrDefault(); //en son yapılan dönüşüm

                            // Amount, definition and unit are read as dynamic members of the first
                            // JSON entry and resolved at run time. The movement type -1 marks the
                            // line as gas rather than a tube movement.
                            LS_SiparisDetay gazSiparisDetay = new LS_SiparisDetay
                            {
                                SPECODE = "GAZ",
                                TUP_HAREKET_TUR_ID = -1,
                                SPECODE2 = detay.TUP_SERI,
                                AMOUNT = lastDonusum.AMOUNT,
                                STOCK_CODE = lastDonusum.IS_DEFINITION,
                                STOCK_NAME = lastDonusum.IS_DEFINITION,
                                UNITLINE_CODE = lastDonusum.UNIT_NAME,
                                UNITLINE_NAME = lastDonusum.UNIT_NAME,
                                TRCODE = trCode,
                                TUP_BARKOD = detay.TUP_SERI,
                                CLIENTREF = detay.ISLEM_YAPILAN_CARI_ID
                            };
                            fisDetaylari.Add(gazSiparisDetay);
                        }
                    }
                }
                #endregion


                // TUP and GAZ lines are skipped here because those lines were already rebuilt from
                // lifecycle rows above. Every other line of all matching headers is copied as it
                // stands.
                foreach (VW_001_01_STLINE fisDetay in (new BLL_VW_STLINE()).GetAll(a => fisIdArray.Contains(a.STFICHEREF ?? -1) && a.SPECODE != "TUP" && a.SPECODE != "GAZ").ToList())
                {

                    LS_SiparisDetay siparisDetay = new LS_SiparisDetay
                    {
                        AMOUNT = fisDetay.AMOUNT,
                        SPECODE = fisDetay.SPECODE,
                        STOCKREF = fisDetay.STOCKREF,
                        UNITLINE_CODE = fisDetay.UNIT_NAME,
                        UNITLINE_NAME = fisDetay.UNIT_NAME,
                        STOCK_CODE = fisDetay.IS_DEFINITION,
                        STOCK_NAME = fisDetay.IS_DEFINITION,
                        TRCODE = fisDetay.TRCODE,
                        CLIENTREF = fisDetay.CLIENTREF
                    };
                    fisDetaylari.Add(siparisDetay);

                }
            }

            return fisDetaylari;
        }

        /// <summary>
        /// Same header and lifecycle lookup as MalTeslimFisiWithFisDetay, but the result is shaped
        /// as lifecycle rows. Receipt lines are converted to that shape instead of the other way
        /// round. Returns an empty list when no header matches.
        /// </summary>
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> MalteslimFisiDetaylariFisBazliMusteriGirisCikis(string docode)
        {
            List<LG_001_01_STFICHE> fisList = (new BLL_STFICHE()).GetAll(a => a.DOCODE == docode).ToList();

            var maxDate = fisList.Count > 0 ? fisList.Max(p => p.CAPIBLOCK_CREADEDDATE ?? DateTime.Now) : DateTime.Now;//son fiş tarihi


            List<int> fisIdArray = fisList.Select(p => p.LOGICALREF).ToList();
            List<string> fisStrIdArray = fisList.Select(p => p.LOGICALREF.ToString()).ToList();

            List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> donusumDetaylar = new List<ZEN_VW_001_01_TUP_YASAM_DONGUSU>();

            if (fisList.Count > 0)
            {

                List<VW_001_01_STLINE> malteslimFisiDetaylari = new BLL_VW_STLINE().GetAll(a => fisIdArray.Contains(a.STFICHEREF ?? -1) && a.SPECODE != "TUP" && a.SPECODE != "GAZ").ToList();
                #region dönüsüm hareketlerinin fiş detayına dönüştürülmesi

                donusumDetaylar = GetAll(a => a.ISLEM_PARTI_NO == docode && DbFunctions.TruncateTime(a.ISLEM_TARIHI) == DbFunctions.TruncateTime(maxDate)).ToList();
                if (donusumDetaylar.Count == 0)
                {
                    donusumDetaylar = GetAll(a => fisStrIdArray.Contains(a.ISLEM_PARTI_NO) && DbFunctions.TruncateTime(a.ISLEM_TARIHI) == DbFunctions.TruncateTime(maxDate)).ToList(); //2023 tarihine kadar yapılan mtm için
                }

                foreach (ZEN_VW_001_01_TUP_YASAM_DONGUSU detay in donusumDetaylar)
                {
                    // Every tube movement is reported with a quantity of one in the gas amount
                    // field.
                    detay.SON_GIRIS_GAZ_MIKTAR = 1;
                }

                #endregion


                foreach (VW_001_01_STLINE fisDetay in malteslimFisiDetaylari)
                {
                    // Builds a synthetic lifecycle row for each non-tube receipt line. The unit
                    // goes into the description and the amount into the gas amount. An empty JSON
                    // array keeps consumers that parse the gas JSON working.
                    ZEN_VW_001_01_TUP_YASAM_DONGUSU satir = new ZEN_VW_001_01_TUP_YASAM_DONGUSU
                    {
                        TUP_STOK_ADI = fisDetay.IS_DEFINITION,
                        TYD_ACIKLAMA = fisDetay.UNIT_NAME,
                        SON_GIRIS_GAZ_MIKTAR = fisDetay.AMOUNT,
                        GAZ_HAREKET_JSON = "[]",
                        TUP_EK_BARKOD="",
                        TUP_STOK_ID= fisDetay.STOCKREF,
                        HAREKET_TIPI=(fisDetay.TRCODE??0)==1?short.Parse("10"):short.Parse("9"),
                        MUSTERI_ID = fisDetay.CLIENTREF

                    };

                    if (fisDetay.SPECODE != "TUP" && fisDetay.SPECODE != "GAZ")
                    {
                        satir.SON_GIRIS_GAZ_MIKTAR = fisDetay.AMOUNT;
                    }

                    donusumDetaylar.Add(satir);
                }

            }

            return donusumDetaylar;
        }




        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> M120Son10TupYasamDungusu(int cariID)
        {
            // Builds its own model context with the repository connection string instead of going
            // through GetAll.
            A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
            short[] hareketTurleri = new short[] { 8, 9, 10, 11 };
            // Returns the ten most recent movements of types 8 to 11 in which the given account
            // took part, newest first.
            return db.ZEN_VW_001_01_TUP_YASAM_DONGUSU.Where(a => a.ISLEM_YAPILAN_CARI_ID == cariID && hareketTurleri.Contains((short)a.HAREKET_TIPI)).OrderByDescending(a=>a.ISLEM_TARIHI).Take(10).ToList();
        }

        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> M120TkkHareketler(int tkkID, int cariID)
        {
            A_MODEL db = new A_MODEL(MELVEREX.BaseRepository.conStr);
            // Covers type 12 in addition to 8 to 11. The result has no ordering applied and is
            // filtered by tube identity card only.
            short[] hareketTurleri = new short[] { 8, 9, 10, 11,12 };
            return db.ZEN_VW_001_01_TUP_YASAM_DONGUSU.Where(a => a.TUP_KIMLIK_KART_ID == tkkID && hareketTurleri.Contains((short)a.HAREKET_TIPI)).ToList();
        }


    }
}
