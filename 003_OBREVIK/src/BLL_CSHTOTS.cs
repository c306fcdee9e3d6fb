/*
 * Keeps three per-day LG_001_01_CSHTOTS rows for card kasaID, one for each TOTTYPE:
 * DailyTransactionTotal, DailyBalanceTotal and DailyBalance. GunlukKasaBakiyeIslemleri loads the
 * card's rows for today's day number once. For each type in turn, it either adds tutar to the
 * existing row and updates it, or inserts a new row seeded with tutar. islemTipi selects the
 * column: 1 goes to DEBIT and 2 goes to CREDIT. The three blocks follow the same pattern and do
 * not read each other's results.
 */
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Linq;

namespace OBREVIK
{
    public class BLL_CSHTOTS : BllBaseAbstract<LG_001_01_CSHTOTS>
    {
        /// <summary>
        /// Each call makes exactly three writes, an Update or an Add for each total type.
        /// </summary>
        public void GunlukKasaBakiyeIslemleri(double tutar, int kasaID, byte islemTipi)
        {
            var simdi = DateTime.Now;
            // DayOfYear runs from 1 to 366; for example, 1 February gives 32. Rows are matched by
            // CARDREF and this day number only.
            int gun = simdi.DayOfYear;
            LG_001_01_CSHTOTS kasaGunlukTahsilat = new LG_001_01_CSHTOTS();
            LG_001_01_CSHTOTS kasaGunlukTahsilatGenel = new LG_001_01_CSHTOTS();
            LG_001_01_CSHTOTS kasaGunlukBakiye = new LG_001_01_CSHTOTS();
            // This single query serves all three blocks, so the lookups below see the rows as they
            // were at this point.
            var kasaList = new BLL_CSHTOTS().GetAll(a => a.CARDREF == kasaID && a.DAY_ == gun).ToList();

            // If several rows of one type share the day, only the first one found is changed.
            if (kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyTransactionTotal).FirstOrDefault() != null)
            {
                kasaGunlukTahsilat = kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyTransactionTotal).FirstOrDefault();

                // With islemTipi 1, a DEBIT of 100 and a tutar of 25 become 125. Any islemTipi
                // other than 1 or 2 changes neither column, but the row is still passed to Update.
                if (islemTipi == 1)
                kasaGunlukTahsilat.DEBIT = kasaGunlukTahsilat.DEBIT + tutar;
                else if (islemTipi == 2)
                kasaGunlukTahsilat.CREDIT = kasaGunlukTahsilat.CREDIT + tutar;

                new BLL_CSHTOTS().Update(kasaGunlukTahsilat);
            }
            else
            {
                kasaGunlukTahsilat.CARDREF = kasaID;
                // A new row gets 0 in the other column; for example, islemTipi 2 with tutar 40
                // gives CREDIT 40 and DEBIT 0. For any other islemTipi, neither column is set
                // here.
                if (islemTipi == 1) // Tahsilat
                {
                    kasaGunlukTahsilat.CREDIT = 0;
                    kasaGunlukTahsilat.DEBIT = tutar;
                }
                else if (islemTipi == 2) // Ödeme
                {
                    kasaGunlukTahsilat.CREDIT = tutar;
                    kasaGunlukTahsilat.DEBIT = 0;
                }
                kasaGunlukTahsilat.CURRTYP = 0; //Kure tipi TL
                kasaGunlukTahsilat.DATE_ = DateTime.Now;
                // A day number of at most 366 fits in a short.
                kasaGunlukTahsilat.DAY_ = short.Parse(gun.ToString());
                kasaGunlukTahsilat.TOTTYPE = (short)Enums.CsHTotTypes.DailyTransactionTotal; // 1 toplam işlemler 2 toplam bakiye
                new BLL_CSHTOTS().Add(kasaGunlukTahsilat);
            }

 
            // Same find-or-create step for the DailyBalanceTotal row.
            if (kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyBalanceTotal).FirstOrDefault() != null)
            {
                kasaGunlukTahsilatGenel = kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyBalanceTotal).FirstOrDefault();

                if (islemTipi == 1)
                    kasaGunlukTahsilatGenel.DEBIT = kasaGunlukTahsilatGenel.DEBIT + tutar;
                else if (islemTipi == 2)
                    kasaGunlukTahsilatGenel.CREDIT = kasaGunlukTahsilatGenel.CREDIT + tutar;

                new BLL_CSHTOTS().Update(kasaGunlukTahsilatGenel);
            }
            else
            {
                kasaGunlukTahsilatGenel.CARDREF = kasaID;
                if (islemTipi == 1) // Tahsilat
                {
                    kasaGunlukTahsilatGenel.CREDIT = 0;
                    kasaGunlukTahsilatGenel.DEBIT = tutar;
                }
                else if (islemTipi == 2) // Ödeme
                {
                    kasaGunlukTahsilatGenel.CREDIT = tutar;
                    kasaGunlukTahsilatGenel.DEBIT = 0;
                }
                kasaGunlukTahsilatGenel.CURRTYP = 160; //Kure tipi TL
                kasaGunlukTahsilatGenel.DATE_ = DateTime.Now;
                kasaGunlukTahsilatGenel.DAY_ = short.Parse(gun.ToString());
                kasaGunlukTahsilatGenel.TOTTYPE = (short)Enums.CsHTotTypes.DailyBalanceTotal; // 1 toplam işlemler 2 toplam bakiye
                new BLL_CSHTOTS().Add(kasaGunlukTahsilatGenel);
            }

            // Same find-or-create step for the DailyBalance row.
            if (kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyBalance).FirstOrDefault() != null)
            {
                kasaGunlukBakiye = kasaList.Where(a => a.TOTTYPE == (short)Enums.CsHTotTypes.DailyBalance).FirstOrDefault();

                if (islemTipi == 1)
                    kasaGunlukBakiye.DEBIT = kasaGunlukBakiye.DEBIT + tutar;
                else if (islemTipi == 2)
                    kasaGunlukBakiye.CREDIT = kasaGunlukBakiye.CREDIT + tutar;

                new BLL_CSHTOTS().Update(kasaGunlukBakiye);
            }
            else
            {
                kasaGunlukBakiye.CARDREF = kasaID;
                if (islemTipi == 1) // Tahsilat
                {
                    kasaGunlukBakiye.CREDIT = 0;
                    kasaGunlukBakiye.DEBIT = tutar;
                }
                else if (islemTipi == 2) // Ödeme
                {
                    kasaGunlukBakiye.CREDIT = tutar;
                    kasaGunlukBakiye.DEBIT = 0;
                }
                kasaGunlukBakiye.CURRTYP = 0; //Kure tipi TL
                kasaGunlukBakiye.DATE_ = DateTime.Now;
                kasaGunlukBakiye.DAY_ = short.Parse(gun.ToString());
                kasaGunlukBakiye.TOTTYPE = (short)Enums.CsHTotTypes.DailyBalance;
                new BLL_CSHTOTS().Add(kasaGunlukBakiye);
            }
        }
    }
}
