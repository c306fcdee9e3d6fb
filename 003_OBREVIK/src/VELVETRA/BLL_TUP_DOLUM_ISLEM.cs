/*
 * Records cylinder filling batches and reports on them. DolumOperasyonu splits the given
 * identity-card IDs into groups no larger than the ramp capacity. For each group it stores one
 * fill record with a new day-based batch number, writes life-cycle rows, sets the cards'
 * HAREKET_DURUM_ID to 12, advances the ramp's counter and updates client sync. Once all groups are
 * done, it can create a production slip. DolumIzlenebilirlik assembles fill records in a date
 * range with their life-cycle view rows and lab analyses, and DoldurulanTuplerDolumIDList maps
 * fill record IDs back to identity-card view rows.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_DOLUM_ISLEM : BllBaseAbstract<ZEN_TUP_DOLUM_ISLEM>
    {
        /// <summary>
        /// Returns one fill record ID per group. For example, 32 card IDs with a capacity of 15 are
        /// split into groups of 15, 15 and 2, so three records are created.
        /// </summary>
        public List<int> DolumOperasyonu(string seriNo, string partiNo, int depoNr, List<int> tkkList, int rampaID, int rampadaDoldurulacakTupSayisi, DateTime dolumBaslangic, DateTime dolumBitis, List<GazDolumUretimOp> uretilecekGazlar)
        {
            // Without this fallback, a zero or negative capacity would make Take return an empty
            // list, and the loop would never run.
            if (rampadaDoldurulacakTupSayisi <= 0)
                rampadaDoldurulacakTupSayisi = 15;

            List<int> basariliDolumIslemIDList = new List<int>();
            var dbContext = new A_MODEL(BaseRepository.conStr);
            var tkkListSplit = tkkList.Take(rampadaDoldurulacakTupSayisi).ToList();
            int i = 0;
            while (tkkListSplit.Count > 0)
            {
                // The prefix is left empty when seriNo is empty or is the text "null" in any
                // letter case.
                var seriNoEk = "";
                if (seriNo != string.Empty && seriNo.ToLower() != "null")
                    seriNoEk = seriNo + "-";

                #region PARTİ NO BELİRLE
                // i counts the groups processed so far, and the last line of the loop uses it to
                // work out how many IDs to skip.
                i++;
                // Finds today's latest record for the same serial, with "latest" meaning the
                // highest ID, by comparing year, month and day separately.
                var dolumIslem = dbContext.ZEN_TUP_DOLUM_ISLEM.Where(a => a.ISLEM_TARIHI.Value.Year == DateTime.Now.Year && a.ISLEM_TARIHI.Value.Month == DateTime.Now.Month && a.ISLEM_TARIHI.Value.Day == DateTime.Now.Day && a.SERI_NO == seriNo).OrderByDescending(a => a.ID).FirstOrDefault();
                var partiNoYeni = "";
                var sayi = 0;
                if (dolumIslem != null)
                {
                    // The new number is the last hyphen-separated part plus one, so "X-1532024-4"
                    // becomes "-5". When there is no hyphen or the part is not numeric, sayi stays
                    // 0 and the result is "-1". The date parts are not padded, so 5 March 2024
                    // gives "532024".
                    String[] splitPartiNo = dolumIslem.PARTI_NO.Split('-');
                    if (splitPartiNo.Length > 1)
                        Int32.TryParse(splitPartiNo[splitPartiNo.Count() - 1], out sayi);

                    partiNoYeni = seriNoEk + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + "-" + (sayi + 1);
                }
                else
                    partiNoYeni = seriNoEk + DateTime.Now.Day + DateTime.Now.Month + DateTime.Now.Year + "-1";

                #endregion

                // The ramp is read again for every group, and its SERI_NO_ARTAN is copied only
                // when it is non-zero.
                var dolumRampa = new BLL_DOLUM_RAMPA().GetAll(a => a.ID == rampaID).FirstOrDefault();

                var dolumIslemRow = new ZEN_TUP_DOLUM_ISLEM();
                dolumIslemRow.DEPO_NR = depoNr;
                if (dolumRampa.SERI_NO_ARTAN != 0)
                    dolumIslemRow.SERI_NO_ARTAN = dolumRampa.SERI_NO_ARTAN;

                dolumIslemRow.FIRMA_NR = int.Parse(BaseRepository.firmaConfig.FirmaNo);
                dolumIslemRow.ISLEM_TARIHI = DateTime.Now;
                dolumIslemRow.PARTI_NO = partiNoYeni;
                dolumIslemRow.SERI_NO = seriNo;
                dolumIslemRow.DOLUM_BASLANGIC = dolumBaslangic;
                dolumIslemRow.DOLUM_BITIS = dolumBitis;
                dolumIslemRow.RAMPA_ID = rampaID;

                // ID is read after Add so that the returned list and the child rows carry the
                // stored record's ID.
                new BLL_TUP_DOLUM_ISLEM().Add(dolumIslemRow);
                basariliDolumIslemIDList.Add(dolumIslemRow.ID);

                var yasamDongusuList = new List<ZEN_TUP_YASAM_DONGUSU>();

                foreach (var tkk in tkkListSplit)
                {
                    // ISLEM_PARTI_NO takes the partiNo parameter, not the generated batch number.
                    // The stock movement and party IDs are set to -1.
                    var tupYasamDongusu = new ZEN_TUP_YASAM_DONGUSU();
                    tupYasamDongusu.DOLUM_ISLEM_ID = dolumIslemRow.ID;
                    tupYasamDongusu.ISLEM_NO = seriNo;
                    tupYasamDongusu.ISLEM_PARTI_NO = partiNo;
                    tupYasamDongusu.STOK_HAREKET_ID = -1;
                    tupYasamDongusu.TESLIM_ALAN_CARI_ID = -1;
                    tupYasamDongusu.TESLIM_EDEN_CARI_ID = -1;
                    tupYasamDongusu.HAREKET_TIPI = 12;
                    tupYasamDongusu.TUP_KIMLIK_KART_ID = tkk;
                    tupYasamDongusu.ISLEM_TARIHI = DateTime.Now;

                    yasamDongusuList.Add(tupYasamDongusu);
                }

                new BLL_DOLUM_RAMPA().DolumPartiArttir(rampaID);

                // EFBatchOperation inserts the whole group's rows in a single batch instead of
                // going through change tracking.
                EntityFramework.Utilities.EFBatchOperation.For(dbContext, dbContext.ZEN_TUP_YASAM_DONGUSU).InsertAll(yasamDongusuList);

                var tupKimlikKart = dbContext.ZEN_TUP_KIMLIK_KARTI.Where(a => tkkListSplit.Contains(a.ID)).ToList();
                foreach (var item in tupKimlikKart)
                {
                    item.HAREKET_DURUM_ID = 12;
                }
                // Only the HAREKET_DURUM_ID column is written back, and it is given the same value
                // 12 as the life-cycle rows' HAREKET_TIPI.
                EntityFramework.Utilities.EFBatchOperation.For(dbContext, dbContext.ZEN_TUP_KIMLIK_KARTI).UpdateAll(tupKimlikKart, x => x.ColumnsToUpdate(c => c.HAREKET_DURUM_ID));

                new BLL_MMX_CLIENT_SYNC().ClientSyncUpdateAll(10, tkkListSplit);

                // With a capacity of 15 and i = 2, this skips 30 IDs. The loop ends when nothing
                // remains.
                tkkListSplit = tkkList.Skip(rampadaDoldurulacakTupSayisi * i).Take(rampadaDoldurulacakTupSayisi).ToList();
            }

            // The production slip runs once, after every group has been written, so if it throws,
            // the fill records already saved are kept.
            if (uretilecekGazlar != null)
            {
                try
                {
                    new BLL_BOMASTER().DolumdanUretimFisiOlustur(uretilecekGazlar);
                }
                catch (Exception exUretimFis)
                {
                    throw;
                }
            }

            return basariliDolumIslemIDList;
        }

        /// <summary>
        /// Tüp dolum işlem arama ekranı toplu dolum raporu fonksiyonu
        /// </summary>
        /// <param name="aranan">Dolum ekranında Tüp Seri alanının içeriği</param>
        /// <param name="tarih1">Aralık raporu gösteriyorsa Başlangıç Tarihi</param>
        /// <param name="tarih2">Aralık raporu gösteriyorsa Bitiş Tarihi</param>
        /// <param name="dolumNo">Dolum Numarası</param>
        /// <returns>Yapılan Dolum İşlem listesi ve eağer varsa bunları içeren tüp listesi ve ekrandan arama yapılmış ve bulunmuş ise burayada tüm listelenenler gelir</returns>
        public List<DOLUM_ISLEM_RAPOR_SONUC> DolumIzlenebilirlik(string aranan, DateTime tarih1, DateTime tarih2, int dolumNo, List<int> dolumIslemIdArray)
        {
            // Any exception produces an empty list instead of being passed on to the caller.
            try
            {
                var sonuc = new List<DOLUM_ISLEM_RAPOR_SONUC>();

                // tarih1 is moved to midnight and tarih2 to 23:59:59 of its day by round-tripping
                // through the short date string.
                tarih1 = DateTime.Parse(tarih1.ToShortDateString());
                tarih2 = DateTime.Parse(tarih2.ToShortDateString()).AddHours(23).AddMinutes(59).AddSeconds(59);
                // A dolumNo of -1 disables the SERI_NO_ARTAN filter, and an empty
                // dolumIslemIdArray disables the ID filter.
                var dolumlar = new BLL_TUP_DOLUM_ISLEM().GetAll(a => a.ISLEM_TARIHI >= tarih1
                                                                && a.ISLEM_TARIHI <= tarih2
                                                                && (dolumNo == -1 ? true : a.SERI_NO_ARTAN == dolumNo)
                                                                    && (dolumIslemIdArray.Count == 0 ? true : dolumIslemIdArray.Contains(a.ID))).ToList();

                var dolumIDList = dolumlar.Select(a => a.ID).ToList();

                // An empty aranan returns all rows. Otherwise TUP_SERI must contain it, ignoring
                // letter case.
                var detaylar = new OBREVIK.View.VELVETRA.BLL_VIEW_TUP_YASAM_DONGUSU().GetAll(a => dolumIDList.Contains(a.DOLUM_ISLEM_ID.Value) && (aranan == string.Empty ? true : a.TUP_SERI.ToLower().Contains(aranan.ToLower()))).ToList();

                // Lab values are filtered by the passed IDs when any are given, and otherwise by
                // the IDs found above.
                var labDegerleri = new BLL_GAZ_LAB_ANALIZ().GetAll(a => dolumIslemIdArray.Count == 0 ? dolumIDList.Contains(a.DOLUM_ISLEM_ID ?? 0) : dolumIslemIdArray.Contains(a.DOLUM_ISLEM_ID ?? 0)).ToList();
                foreach (var rapor in dolumlar)
                {
                    DOLUM_ISLEM_RAPOR_SONUC dolumRaporu = new DOLUM_ISLEM_RAPOR_SONUC()
                    {
                        DOLUM_ISLEM = rapor,
                        DETAYLARI_GOSTER = false,
                        DOLUM_HAREKETLERI = detaylar.Where(a => a.DOLUM_ISLEM_ID == rapor.ID).ToList(),
                        DOLUM_ANALIZ_DEGERLERI = labDegerleri.Where(a => a.DOLUM_ISLEM_ID == rapor.ID).ToList()
                    };
                    sonuc.Add(dolumRaporu);
                }

                // Records with no matching life-cycle rows are dropped, so a search text that
                // matches none of a record's cylinders hides that record.
                return sonuc.Where(e => e.DOLUM_HAREKETLERI.Count() > 0).ToList();
            }
            catch (Exception ex)
            {
                return new List<DOLUM_ISLEM_RAPOR_SONUC>();
            }
        }

        /// <summary>
        /// Card IDs are read with raw SQL whose IN list is built by joining the integer IDs with
        /// commas. Those IDs then select the identity-card view rows.
        /// </summary>
        public List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> DoldurulanTuplerDolumIDList(List<int> dolumIDList)
        {
            var dbContext = new A_MODEL(BaseRepository.conStr);
            string sqlQuery = " where DOLUM_ISLEM_ID in (" + string.Join(",", dolumIDList) + ")";
            sqlQuery += " and DOLUM_ISLEM_ID is not null";
            var doldurulanTupIdListesi = dbContext.Database.SqlQuery<int>("select TUP_KIMLIK_KART_ID from ZEN_TUP_YASAM_DONGUSU" + sqlQuery).ToList();

            return new View.VELVETRA.BLL_VIEW_TUP_KIMLIK_KARTI().GetAll(a => doldurulanTupIdListesi.Contains(a.ID)).ToList();
        }
    }

    /// <summary>
    /// Holds one report entry per fill record together with its life-cycle view rows and lab
    /// analyses. DETAYLARI_GOSTER starts as false.
    /// </summary>
    public class DOLUM_ISLEM_RAPOR_SONUC
    {
        public ZEN_TUP_DOLUM_ISLEM DOLUM_ISLEM { get; set; }
        public List<ZEN_VW_001_01_TUP_YASAM_DONGUSU> DOLUM_HAREKETLERI { get; set; }
        public List<ZEN_GAZ_LAB_ANALIZ> DOLUM_ANALIZ_DEGERLERI { get; set; }
        public bool DETAYLARI_GOSTER { get; set; }
    }
}
