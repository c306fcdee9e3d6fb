/*
 * Saves the day's exchange rates into L_DAILYEXCHANGES. For each currency it looks for today's row
 * with that currency type. A row that is found has its four rate columns rewritten. A missing row
 * is created only when at least one incoming rate is set. Slot numbers in
 * BaseRepository.sistemAyarlari decide which incoming rate goes into which RATES column. New rows
 * are bulk inserted at the end, and then the changed rows are bulk updated.
 */
using EntityFramework.Utilities;
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;


namespace OBREVIK
{
    public class BLL_DAILYEXCHANGE : BllBaseAbstract<L_DAILYEXCHANGES>
    {
        public void dovizBilgileriEkleGuncelleKaydet(List<MMX_CURRENCY_TYPE> dovizListesi)
        {
            // This is today's date with the time removed. It is used both to find existing rows by
            // EDATE and to stamp new rows.
            DateTime tarih = DateTime.Parse(DateTime.Now.ToShortDateString());

            List<L_DAILYEXCHANGES> yeniKayitlar = new List<L_DAILYEXCHANGES>();
            List<L_DAILYEXCHANGES> guncellenecekKayitlar = new List<L_DAILYEXCHANGES>();

            foreach (var mmxCurrency in dovizListesi)
            {
                // There is one lookup per currency on EDATE and CRTYPE. If several rows match,
                // only the first one is updated.
                var old = new BLL_DAILYEXCHANGE().GetAll(a => a.EDATE == tarih && a.CRTYPE == mmxCurrency.DovizTipi).FirstOrDefault();
                if (old != null)
                {
                    // EFEKTIF_ALIS, EFEKTIF_SATIS, DOVIZ_ALIS_FOREX and DOVIZ_SATIS_FOREX each
                    // hold a column number from 1 to 4. RATESn takes the first rate, in that
                    // order, whose setting equals n, or 0 if none does. Example: EFEKTIF_SATIS = 2
                    // with no earlier setting at 2 puts EfektifSatis into RATES2.
                    old.RATES1 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 1 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 1 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 1 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 1 ? mmxCurrency.DovizSatisForex : 0;
                    old.RATES2 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 2 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 2 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 2 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 2 ? mmxCurrency.DovizSatisForex : 0;
                    old.RATES3 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 3 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 3 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 3 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 3 ? mmxCurrency.DovizSatisForex : 0;
                    old.RATES4 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 4 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 4 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 4 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 4 ? mmxCurrency.DovizSatisForex : 0;
                    guncellenecekKayitlar.Add(old);
                }
                else
                {
                    // A currency whose four rates are all null gets no new row.
                    if (mmxCurrency.DovizAlisForex != null ||
                        mmxCurrency.EfektifAlis != null ||
                        mmxCurrency.DovizSatisForex != null ||
                        mmxCurrency.EfektifSatis != null)
                    {
                        // DATE_ packs the date as year*65536 + month*256 + day, so month 3 and day
                        // 5 add 773 to the year part. CRTYPE parses the text of DovizTipi as a
                        // short, which throws for a value out of range.
                        L_DAILYEXCHANGES yeni = new L_DAILYEXCHANGES
                        {
                            DATE_ = (tarih.Year * 256 * 256) + tarih.Month * 256 + tarih.Day,

                            CRTYPE = short.Parse(mmxCurrency.DovizTipi.ToString()),
                            RATES1 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 1 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 1 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 1 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 1 ? mmxCurrency.DovizSatisForex : 0,
                            RATES2 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 2 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 2 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 2 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 2 ? mmxCurrency.DovizSatisForex : 0,
                            RATES3 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 3 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 3 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 3 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 3 ? mmxCurrency.DovizSatisForex : 0,
                            RATES4 = BaseRepository.sistemAyarlari.EFEKTIF_ALIS == 4 ? mmxCurrency.EfektifAlis : BaseRepository.sistemAyarlari.EFEKTIF_SATIS == 4 ? mmxCurrency.EfektifSatis : BaseRepository.sistemAyarlari.DOVIZ_ALIS_FOREX == 4 ? mmxCurrency.DovizAlisForex : BaseRepository.sistemAyarlari.DOVIZ_SATIS_FOREX == 4 ? mmxCurrency.DovizSatisForex : 0,

                            EDATE = tarih,
                            GLOBALID = "",
                            APPROVE = 0,
                            APPROVEDATE = 0

                        };
                        yeniKayitlar.Add(yeni);
                    }
                }
            }

            var dbContext = new A_MODEL(BaseRepository.conStr);
            // Both batches run on one context, inserts before updates.
            EFBatchOperation.For(dbContext, dbContext.L_DAILYEXCHANGES).InsertAll(yeniKayitlar);

            // For existing rows only RATES1 to RATES4 are written; their other columns stay as
            // stored.
            EFBatchOperation.For(dbContext, dbContext.L_DAILYEXCHANGES).UpdateAll(guncellenecekKayitlar, x => x.ColumnsToUpdate(c => c.RATES1, c => c.RATES2, c => c.RATES3, c => c.RATES4));
        }
    }
}
