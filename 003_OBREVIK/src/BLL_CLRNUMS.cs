/*
 * Reads and adjusts the risk totals kept on LG_001_01_CLRNUMS records for one account.
 * riskBilgileriGetir loads every record whose CLCARDREF equals the given account id.
 * riskBilgileriGuncelle takes one record and adds or subtracts a transaction amount on a group of
 * total fields chosen by the type and mtype codes and the borcAlacak flag. It then saves that
 * record through a new BLL_CLRNUMS instance and returns the same object it was given, now changed
 * in place.
 */
using MELVEREX;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    /// <summary>
    /// GetAll and Update, called below, come from BllBaseAbstract over LG_001_01_CLRNUMS; this
    /// class adds only the two risk methods.
    /// </summary>
    public class BLL_CLRNUMS : BllBaseAbstract<LG_001_01_CLRNUMS>
    {
        /// <summary>
        /// Filters on CLCARDREF == cariID and materialises the result with ToList, so the caller
        /// gets a list it can walk more than once.
        /// </summary>
        public List<LG_001_01_CLRNUMS> riskBilgileriGetir(int cariID)
        {
            try
            {
                // The query runs on a freshly created BLL_CLRNUMS rather than on this instance.
                return new BLL_CLRNUMS().GetAll(p => p.CLCARDREF == cariID).ToList();
            }
            catch (Exception)
            {
                // A bare throw passes the original exception and its stack trace to the caller
                // unchanged.
                throw;
            }
        }

        /// <summary>
        /// Changes riskBilgi in place. borcAlacak 1 adds islemTutar, and any other borcAlacak value
        /// subtracts it, except in the cheque and note branches, which always add. A type/mtype
        /// pair that matches no branch changes nothing, but the record is still saved.
        /// </summary>
        public LG_001_01_CLRNUMS riskBilgileriGuncelle(LG_001_01_CLRNUMS riskBilgi, double islemTutar, short borcAlacak, short type, short mtype)
        {
            // type 1 handles mtype 1, 2, 3 and 11. Any other type falls to the else branch, whose
            // set of mtype codes is different.
            if (type == 1)
            {
                // Each field has a REP twin that gets the same change, so the two stay equal if
                // they started equal.
                if (mtype == 1)
                {
                    if (borcAlacak == 1)
                    {
                        riskBilgi.ORDRISKTOTAL = riskBilgi.ORDRISKTOTAL + islemTutar;
                        riskBilgi.REPORDRISKTOTAL = riskBilgi.REPORDRISKTOTAL + islemTutar;
                    }
                    else
                    {
                        riskBilgi.ORDRISKTOTAL = riskBilgi.ORDRISKTOTAL - islemTutar;
                        riskBilgi.REPORDRISKTOTAL = riskBilgi.REPORDRISKTOTAL - islemTutar;
                    }
                }
                else if (mtype == 2)
                {
                    // Only this mtype under type 1 also moves RISKTOTAL, together with the ACC
                    // totals.
                    if (borcAlacak == 1)
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL + islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL + islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL + islemTutar;
                    }
                    else
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL - islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL - islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL - islemTutar;
                    }
                }
                else if (mtype == 3)
                {
                    if (borcAlacak == 1)
                    {
                        riskBilgi.DESPRISKTOTAL = riskBilgi.DESPRISKTOTAL + islemTutar;
                        riskBilgi.REPDESPRISKTOTAL = riskBilgi.REPDESPRISKTOTAL + islemTutar;
                    }
                    else
                    {
                        riskBilgi.DESPRISKTOTAL = riskBilgi.DESPRISKTOTAL - islemTutar;
                        riskBilgi.REPDESPRISKTOTAL = riskBilgi.REPDESPRISKTOTAL - islemTutar;
                    }
                }
                else if (mtype == 11)
                {
                    if (borcAlacak == 1)
                    {
                        riskBilgi.ORDRISKTOTALSUGG = riskBilgi.ORDRISKTOTALSUGG + islemTutar;
                        riskBilgi.REPORDRISKTOTALSUGG = riskBilgi.REPORDRISKTOTALSUGG + islemTutar;
                    }
                    else
                    {
                        riskBilgi.ORDRISKTOTALSUGG = riskBilgi.ORDRISKTOTALSUGG - islemTutar;
                        riskBilgi.REPORDRISKTOTALSUGG = riskBilgi.REPORDRISKTOTALSUGG - islemTutar;
                    }
                }
            }
            else
            {
                // Every type other than 1 lands here, including 0 and negative values.
                if (mtype == 1)
                {
                    // mtype 1 and mtype 4 apply identical updates to the ACC totals and RISKTOTAL.
                    if (borcAlacak == 1)
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL + islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL + islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL + islemTutar;
                    }
                    else
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL - islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL - islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL - islemTutar;
                    }
                }
                else if (mtype == 4)
                {
                    if (borcAlacak == 1)
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL + islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL + islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL + islemTutar;
                    }
                    else
                    {
                        riskBilgi.ACCRISKTOTAL = riskBilgi.ACCRISKTOTAL - islemTutar;
                        riskBilgi.REPACCRISKTOTAL = riskBilgi.REPACCRISKTOTAL - islemTutar;
                        riskBilgi.RISKTOTAL = riskBilgi.RISKTOTAL - islemTutar;
                    }
                }
                else if (mtype == 2)
                {
                    // This branch does not check borcAlacak and adds the amount. The raw amount
                    // goes to the two CEK debit fields, and the amount times CSTCEKRISKFACTOR goes
                    // to the four CSTCS totals. For example, islemTutar 1000 with a factor of 0.5
                    // adds 1000 to CEK1_DEBIT and 500 to CSTCSRISKTOTAL.
                    riskBilgi.CEK1_DEBIT = riskBilgi.CEK1_DEBIT + islemTutar;
                    riskBilgi.CEKCURR1_DEBIT = riskBilgi.CEKCURR1_DEBIT + islemTutar;
                    riskBilgi.CSTCSRISKTOTAL = riskBilgi.CSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCEKRISKFACTOR);
                    riskBilgi.CSTCSOWNRISKTOTAL = riskBilgi.CSTCSOWNRISKTOTAL + (islemTutar * riskBilgi.CSTCEKRISKFACTOR);
                    riskBilgi.REPCSTCSRISKTOTAL = riskBilgi.REPCSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCEKRISKFACTOR);
                    riskBilgi.REPCSTCSOWNRISKTOT = riskBilgi.REPCSTCSOWNRISKTOT + (islemTutar * riskBilgi.CSTCEKRISKFACTOR);
                }
                else if (mtype == 3)
                {
                    // mtype 3 mirrors mtype 2, using the SENET debit fields and
                    // CSTSENETRISKFACTOR.
                    riskBilgi.SENET1_DEBIT = riskBilgi.SENET1_DEBIT + islemTutar;
                    riskBilgi.SENETCURR1_DEBIT = riskBilgi.SENETCURR1_DEBIT + islemTutar;
                    riskBilgi.CSTCSRISKTOTAL = riskBilgi.CSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTSENETRISKFACTOR);
                    riskBilgi.CSTCSOWNRISKTOTAL = riskBilgi.CSTCSOWNRISKTOTAL + (islemTutar * riskBilgi.CSTSENETRISKFACTOR);
                    riskBilgi.REPCSTCSRISKTOTAL = riskBilgi.REPCSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTSENETRISKFACTOR);
                    riskBilgi.REPCSTCSOWNRISKTOT = riskBilgi.REPCSTCSOWNRISKTOT + (islemTutar * riskBilgi.CSTSENETRISKFACTOR);
                }
                else if (mtype == 22)
                {
                    // mtype 22 uses CSTCIROCEKRISKFAC and moves the CIRO totals in place of the
                    // OWN totals. CSTCSRISKTOTAL and REPCSTCSRISKTOTAL still receive the scaled
                    // amount.
                    riskBilgi.CEK1_DEBIT = riskBilgi.CEK1_DEBIT + islemTutar;
                    riskBilgi.CEKCURR1_DEBIT = riskBilgi.CEKCURR1_DEBIT + islemTutar;
                    riskBilgi.CSTCSCIRORISKTOTAL = riskBilgi.CSTCSCIRORISKTOTAL + (islemTutar * riskBilgi.CSTCIROCEKRISKFAC);
                    riskBilgi.CSTCSRISKTOTAL = riskBilgi.CSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCIROCEKRISKFAC);
                    riskBilgi.REPCSTCSCIRORISKTOT = riskBilgi.REPCSTCSCIRORISKTOT + (islemTutar * riskBilgi.CSTCIROCEKRISKFAC);
                    riskBilgi.REPCSTCSRISKTOTAL = riskBilgi.REPCSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCIROCEKRISKFAC);
                }
                else if (mtype == 33)
                {
                    // mtype 33 mirrors mtype 22, using the SENET debit fields and
                    // CSTCIROSENETRISKFAC.
                    riskBilgi.SENET1_DEBIT = riskBilgi.SENET1_DEBIT + islemTutar;
                    riskBilgi.SENETCURR1_DEBIT = riskBilgi.SENETCURR1_DEBIT + islemTutar;
                    riskBilgi.CSTCSCIRORISKTOTAL = riskBilgi.CSTCSCIRORISKTOTAL + (islemTutar * riskBilgi.CSTCIROSENETRISKFAC);
                    riskBilgi.CSTCSRISKTOTAL = riskBilgi.CSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCIROSENETRISKFAC);
                    riskBilgi.REPCSTCSCIRORISKTOT = riskBilgi.REPCSTCSCIRORISKTOT + (islemTutar * riskBilgi.CSTCIROSENETRISKFAC);
                    riskBilgi.REPCSTCSRISKTOTAL = riskBilgi.REPCSTCSRISKTOTAL + (islemTutar * riskBilgi.CSTCIROSENETRISKFAC);
                }
            }
            // The save runs for every input, even when no branch matched and the record is
            // unchanged.
            new BLL_CLRNUMS().Update(riskBilgi);
            // The returned reference is the same object the caller passed in.
            return riskBilgi;
        }
    }
}
