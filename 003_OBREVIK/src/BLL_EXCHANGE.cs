/*
 * Writes the current day's exchange rates from a list of currency quotes into LG_EXCHANGE_001. For
 * each currency it looks for a row with today's EDATE and the same CRTYPE. If one exists, its four
 * rate slots are refreshed and queued for update; otherwise a new row is built and queued for
 * insert, unless all four quotes are null. Both queues are then written in batch through a
 * separate A_MODEL context built from the shared connection string, with inserts first. Which
 * quote kind lands in RATES1 to RATES4 is decided by the shared system settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK
{
    public class BLL_EXCHANGE : BllBaseAbstract<LG_EXCHANGE_001>
    {
        public void dovizBilgileriEkleGuncelle(List<MMX_CURRENCY_TYPE> dovizListesi)
        {
            // Round-trips through the short date string to drop the time part, so tarih is today
            // at midnight and can match EDATE by equality.
            DateTime tarih = DateTime.Parse(DateTime.Now.ToShortDateString());
            List<LG_EXCHANGE_001> lgDovizListesi = new List<LG_EXCHANGE_001>();
            List<LG_EXCHANGE_001> lgGuncellemeDovizListesi = new List<LG_EXCHANGE_001>();

            foreach (var mmxCurrency in dovizListesi)
            {
                // Issues one query per currency through a new instance; the lookup key is the pair
                // of EDATE and CRTYPE.
                var guncelleDoviz = new BLL_EXCHANGE().GetAll(a => a.EDATE == tarih && a.CRTYPE == mmxCurrency.DovizTipi).FirstOrDefault();
                if (guncelleDoviz!=null)
                {
                    // Each RATESn takes the first quote kind whose setting equals n, checked in
                    // the order EFEKTIF_ALIS, EFEKTIF_SATIS, DOVIZ_ALIS_FOREX, DOVIZ_SATIS_FOREX,
                    // and is 0 if none does. For example, with EFEKTIF_SATIS = 2 and EFEKTIF_ALIS
                    // not 2, RATES2 gets EfektifSatis.
                    guncelleDoviz.RATES1 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 1 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 1 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 1 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 1 ? mmxCurrency.DovizSatisForex : 0);
                    guncelleDoviz.RATES2 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 2 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 2 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 2 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 2 ? mmxCurrency.DovizSatisForex : 0);
                    guncelleDoviz.RATES3 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 3 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 3 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 3 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 3 ? mmxCurrency.DovizSatisForex : 0);
                    guncelleDoviz.RATES4 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 4 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 4 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 4 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 4 ? mmxCurrency.DovizSatisForex : 0);
                    lgGuncellemeDovizListesi.Add(guncelleDoviz);
                    // Existing rows bypass the all-null check below, so they are queued for update
                    // even when every quote is null.
                    continue;
                }

                // A new row is created only when at least one of the four quotes is present.
                if (mmxCurrency.DovizAlisForex == null && mmxCurrency.EfektifAlis == null && mmxCurrency.DovizSatisForex == null && mmxCurrency.EfektifSatis == null) continue;

                LG_EXCHANGE_001 lgCurrency = new LG_EXCHANGE_001();
                // Packs the date into one integer as year × 65536 + month × 256 + day, so the day
                // occupies the low byte and the month the byte above it.
                lgCurrency.DATE_ = (tarih.Year * 256 * 256) + tarih.Month * 256 + tarih.Day;
                // Goes through a string parse, so a DovizTipi value outside the short range throws
                // here and stops the whole batch.
                lgCurrency.CRTYPE = short.Parse(mmxCurrency.DovizTipi.ToString());
                // Uses the same slot mapping as the update branch above.
                lgCurrency.RATES1 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 1 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 1 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 1 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 1 ? mmxCurrency.DovizSatisForex : 0);
                lgCurrency.RATES2 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 2 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 2 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 2 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 2 ? mmxCurrency.DovizSatisForex : 0);
                lgCurrency.RATES3 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 3 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 3 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 3 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 3 ? mmxCurrency.DovizSatisForex : 0);
                lgCurrency.RATES4 = MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 4 ? mmxCurrency.EfektifAlis : MELVEREX.BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 4 ? mmxCurrency.EfektifSatis : MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 4 ? mmxCurrency.DovizAlisForex : (MELVEREX.BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 4 ? mmxCurrency.DovizSatisForex : 0);
                lgCurrency.EDATE = tarih;
                lgCurrency.GLOBALID = "";
                lgCurrency.APPROVE = 0;
                lgCurrency.APPROVEDATE = 0;

                lgDovizListesi.Add(lgCurrency);
            }

            A_MODEL entities = new A_MODEL(MELVEREX.BaseRepository.conStr);

            // Inserts run before updates; either list may be empty.
            EntityFramework.Utilities.EFBatchOperation.For(entities, entities.LG_EXCHANGE_001)
            .InsertAll(lgDovizListesi);


            // Only the four rate columns are written for existing rows; EDATE, CRTYPE and the
            // other columns keep their stored values.
            EntityFramework.Utilities.EFBatchOperation.For(entities, entities.LG_EXCHANGE_001)
            .UpdateAll(lgGuncellemeDovizListesi, x => x.ColumnsToUpdate(c => c.RATES1, c => c.RATES2, c => c.RATES3, c => c.RATES4));
        }
    }
}
