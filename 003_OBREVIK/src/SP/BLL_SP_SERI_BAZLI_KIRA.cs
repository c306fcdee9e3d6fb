/*
 * Builds rental day figures per serial from the SERI_BAZLI_KIRA stored procedure.
 * kiraListesiGrupsuz merges the procedure's rows into one record per item, customer and serial,
 * working out days used and days still to pay. MusteriBazliKiraListesiGrupla then groups those
 * records by customer. kiraListesi chains the two steps.
 */
using EntityFrameworkExtras.EF6;
using MELVEREX;
using MELVEREX.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;

namespace OBREVIK.SP
{
    public class BLL_SP_SERI_BAZLI_KIRA
    {

        public List<TUP_KIRA_SERI_BAZLI> kiraListesiGrupsuz(SP.Parametre.SERI_BAZLI_KIRA.Parametre parametre, int tumListe)
        {
            List<TUP_KIRA_SERI_BAZLI> list = new List<TUP_KIRA_SERI_BAZLI>();

            try
            {
                List<ZEN_SP_001_01_SERI_BAZLI_KIRA_Result> list1 = new List<ZEN_SP_001_01_SERI_BAZLI_KIRA_Result>();
                if (BaseRepository.conStr == string.Empty) BaseRepository.conStrDoldur();
                DbContext context = new DbContext(BaseRepository.conStr);
                list1 = context.Database.ExecuteStoredProcedure<ZEN_SP_001_01_SERI_BAZLI_KIRA_Result>(parametre).ToList();


                // Rows that share all ten key fields are merged. For example, two rows with
                // GUN_SAYISI 10 and 5, TOPLAM_TUP_GUN 12 and 6, and ODENEN_GUN_SERI_BAZLI 4 and 4
                // give KIRA_GUN_SAYISI 15, TOPLAM_KIRA_GUN_SAYISI 18, ODENEN_GUN_SERI_BAZLI 4 (the
                // maximum), ODENECEK_GUN_SERI_BAZLI 15-8=7 and ODENECEK_GUN_TOPLAMI_SERI_BAZLI
                // 18-8=10.
                var cari = list1.GroupBy(c => new { c.ID, c.STOCKREF, c.CARI_UNVAN, c.CARI_ID, c.STOK_ADI, c.BIRIM_FIYAT, c.SERI_NO, c.SERI_NO_URETICI, c.CARI_KODU, c.KATSAYI })
                .Select(gcs => new TUP_KIRA_SERI_BAZLI()
                {
                    ID = gcs.Key.ID,
                    STOCKREF = gcs.Key.STOCKREF,
                    KIRA_GUN_SAYISI = gcs.Sum(b => b.GUN_SAYISI),
                    KATSAYI = gcs.Key.KATSAYI,
                    TOPLAM_KIRA_GUN_SAYISI = gcs.Sum(b => b.TOPLAM_TUP_GUN),
                    ODENEN_GUN_SERI_BAZLI = gcs.Max(b => b.ODENEN_GUN_SERI_BAZLI),
                    CARI_UNVAN = gcs.Key.CARI_UNVAN,
                    CARI_ID = gcs.Key.CARI_ID,
                    STOK_ADI = gcs.Key.STOK_ADI,
                    BIRIM_FIYAT = gcs.Key.BIRIM_FIYAT,
                    SERI_NO = gcs.Key.SERI_NO,
                    SERI_NO_URETICI = gcs.Key.SERI_NO_URETICI,
                    ODENECEK_GUN_SERI_BAZLI = gcs.Sum(b => b.GUN_SAYISI) - gcs.Sum(b => b.ODENEN_GUN_SERI_BAZLI),
                    ODENECEK_GUN_TOPLAMI_SERI_BAZLI = gcs.Sum(b => b.TOPLAM_TUP_GUN) - gcs.Sum(b => b.ODENEN_GUN_SERI_BAZLI)
                }).Where(a =>
                {
                    // Any value other than 1 keeps only records whose total days to pay is above
                    // zero, so zero and negative balances are dropped.
                    if (tumListe == 1) return true; // 1 ise tum listeyi getir, degilse sadece odenecek gunu olanlari getir
                    else return a.ODENECEK_GUN_TOPLAMI_SERI_BAZLI > 0;
                }
                );
                // The grouping and the filter are deferred and only run here, when ToList
                // enumerates them.
                return cari.ToList();
            }
            catch (Exception)
            {
                throw;
            }
        }


        // Kira Listesinin cari bazli gruplanmis halidir 
        public List<TUP_KIRA_SERI_GRUP_ENT> kiraListesi(SP.Parametre.SERI_BAZLI_KIRA.Parametre parametre, int tumListe)
        {

            List<TUP_KIRA_SERI_GRUP_ENT> groupList = new List<TUP_KIRA_SERI_GRUP_ENT>();
            try
            {
                // The tumListe filter is applied before grouping by customer, so customer totals
                // include only the rows it kept.
                List<TUP_KIRA_SERI_BAZLI> list = kiraListesiGrupsuz(parametre, tumListe);
                return MusteriBazliKiraListesiGrupla(list);
            }
            catch (Exception)
            {
                throw;
            }

        }

        // Musteri bazli kira listesini gruplar ve dondurur
        // Buraya bir kira listesi gonderilirse bu listede ki cari ismlerini gruplar
        public List<TUP_KIRA_SERI_GRUP_ENT> MusteriBazliKiraListesiGrupla(List<TUP_KIRA_SERI_BAZLI> kiraListesi)
        {
            // Each pair of customer ID and title becomes one entry. Its TOPLAM_GUN sums the rows'
            // ODENECEK_GUN_TOPLAMI_SERI_BAZLI, and DETAYLAR keeps those rows. Calling .Value
            // throws InvalidOperationException if any row's total is null.
            List<TUP_KIRA_SERI_GRUP_ENT> list = new List<TUP_KIRA_SERI_GRUP_ENT>();
            
            // Gruplama cari id si ve cari unvan seklinde yani 1 cari id si birden fazla urun alabilir 
            var d = kiraListesi.GroupBy(c => new { c.CARI_UNVAN, c.CARI_ID })
                .Select(gcs => new TUP_KIRA_SERI_GRUP_ENT()
                {
                    CARI_ID = gcs.Key.CARI_ID,
                    CARI_UNVAN = gcs.Key.CARI_UNVAN,
                    TOPLAM_GUN = gcs.Sum(b => b.ODENECEK_GUN_TOPLAMI_SERI_BAZLI.Value),
                    DETAYLAR = gcs.ToList()
                });

            // An empty input list gives an empty result.
            return d.ToList();
        }

    }


}
