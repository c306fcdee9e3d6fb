/*
 * Builds one payment transaction row from the given card, fiche, bank account, amount and date
 * values and saves it with Add. Every column not taken from a parameter is set to zero or an empty
 * string. The same object is returned to the caller.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Linq.Expressions;

namespace OBREVIK
{
    public class BLL_PAYTRANS : BllBaseAbstract<MELVEREX.Model.LG_001_01_PAYTRANS>
    {
        public MELVEREX.Model.LG_001_01_PAYTRANS OdemeHareketEkle(int musteriID, short moduleNr, short trCode, double islemTutari, int fisRef, int fisHareketRef, int bankaHesapID, short odemeTipi, string aciklama,short sign,double trRate,short payNo, DateTime islemTarihi, DateTime vadeTarihi,short? trCurr)
        {
            // A positive rate divides the amount; for example, 1000 at rate 25 gives 40. A rate of
            // zero or less keeps the amount unchanged.
            double total = trRate <= 0 ? islemTutari : islemTutari / trRate;

            LG_001_01_PAYTRANS entOdeme = new LG_001_01_PAYTRANS();
            entOdeme.CARDREF = musteriID;
            entOdeme.MODULENR = moduleNr;
            entOdeme.CROSSCURR = 0;
            entOdeme.CROSSREF = 0;
            entOdeme.CROSSTOTAL = 0;
            entOdeme.REMINDLEV = 0;
            entOdeme.MODIFIED = 0;
            entOdeme.SIGN = sign;
            entOdeme.PAIDINCASH = 0;
            entOdeme.FICHELINEREF = fisHareketRef;
            entOdeme.FICHEREF = fisRef;
            entOdeme.TRCODE = trCode;
            entOdeme.TOTAL = total;
            entOdeme.PAID = 0;
            // The processing date comes from islemTarihi through the helper. The due date fields
            // below come from vadeTarihi instead.
            entOdeme.PROCDATE = DorsaRel.TarihIslemleri.TarihGetir(islemTarihi, true);
            entOdeme.REPORTRATE = 0;
            entOdeme.TRRATE = trRate;
            // TRNET repeats the divided total, while PAID, NETTOTAL and PAYTRNET stay 0.
            entOdeme.TRNET = total;
            // A null currency is stored as 0.
            entOdeme.TRCURR = trCurr == null ? (short)0 : trCurr;

            entOdeme.PAYNO = payNo;
            entOdeme.PAYMENTTYPE = odemeTipi;
            entOdeme.CANCELLED = 0;
            
            //Vade Tarihi
            entOdeme.DATE_ = System.DateTime.Parse(vadeTarihi.ToShortDateString());
            entOdeme.EARLYINTRATE = 0;
            entOdeme.LATELYINTRATE = 0;
            entOdeme.DISCFLAG = 0;
            entOdeme.SITEID = 0;
            entOdeme.ORGLOGICREF = 0;
            entOdeme.WFSTATUS = 0;
            entOdeme.CLOSINGRATE =0;
            // Both due date fields go through the short date string, which drops the time of day.
            // Parsing relies on the current culture reading its own short format back.
            entOdeme.DISCDUEDATE = System.DateTime.Parse(vadeTarihi.ToShortDateString());
            entOdeme.OPSTAT = 0;
            entOdeme.RECSTATUS = 0;
            entOdeme.INFIDX = 0;
            entOdeme.DELAYTOTAL = 0;
            entOdeme.LASTSENDREMLEV = 0;
            entOdeme.POINTTRANS = 0;
            entOdeme.POSCOMSN = 0;
            entOdeme.POINTCOMSN = 0;
            entOdeme.BANKACCREF = bankaHesapID;
            entOdeme.CASHACCREF = 0;
            entOdeme.REPAYPLANREF = 0;
            entOdeme.DUEDIFFCOMSN = 0;
            entOdeme.CALCTYPE = 0;
            entOdeme.NETTOTAL = 0;
            entOdeme.REPYPLNAPPLIED = 0;
            entOdeme.PAYTRCURR = 0;
            entOdeme.PAYTRNET = 0;
            entOdeme.PAYTRRATE = 0;
            entOdeme.BNTRCREATED = 0;
            entOdeme.BNFCHREF = 0;
            entOdeme.BNFLNREF = 0;
            entOdeme.INSTALREF = 0;
            entOdeme.INSTALTYPE = 0;
            entOdeme.MAININSTALREF = 0;
            entOdeme.STLINEREF = 0;
            entOdeme.CLDIFFINV = 0;
            entOdeme.DEVIR = 0;
            entOdeme.DEVIRCARDREF = 0;
            // MATCHDATE takes the current time, not either of the dates passed in.
            entOdeme.MATCHDATE = System.DateTime.Now;
            entOdeme.REMINDSENT = 0;
            entOdeme.ORGLOGOID = "";
            entOdeme.SPECODE = "";
            entOdeme.CREDITCARDNUM = "";
            entOdeme.RETREFNO = "";
            entOdeme.DOCODE = "";
            entOdeme.BATCHNUM = "";
            entOdeme.APPROVENUM = "";
            entOdeme.POSTERMINALNUM ="";
            // aciklama is the only free text stored. Every other string column is set to empty.
            entOdeme.LINEEXP = aciklama;
            entOdeme.GLOBALCODE = ""; 
            entOdeme.CLBNACCOUNTNO = "";
            entOdeme.DEVIRBRANCH = 0;
            entOdeme.DEVIRDEPARTMENT = 0;

            
            // The object passed to Add is the one returned.
            new BLL_PAYTRANS().Add(entOdeme);
            return entOdeme;

        }
    }
}
