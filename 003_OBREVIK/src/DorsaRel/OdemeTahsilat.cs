/*
 * Records cash, bank, credit-card and cheque or note money movements by writing linked rows
 * through the BLL_ classes. Each public method returns an IslemSonucu whose Sonuc is 1 on success,
 * 2 when the incoming fiche or serial number already exists, and 0 when an exception was caught.
 * Each method first counts existing rows carrying the incoming number and writes only when that
 * count is zero. The writes of one call run inside a TransactionScope, so they are either
 * committed together by Complete or rolled back together when the scope is disposed without it.
 * Rows created first hand their LOGICALREF to the rows created after them, which is why the call
 * order inside each branch matters.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;
using MELVEREX.Entities;

using Newtonsoft.Json;
using MELVEREX.Model;
using System.ServiceModel;

#endregion

namespace OBREVIK.DorsaRel
{
    /// <summary>
    /// Has no fields, and each method creates fresh BLL_ objects, so calls share nothing except the
    /// database rows they read and write.
    /// </summary>
    public class OdemeTahsilat
    {
        /// <summary>
        /// Moves an amount from a cash register into a bank account as two cross-linked rows: a
        /// KSLINE cash row and a BNFLINE bank row. The duplicate check on fisNo runs before the
        /// TransactionScope is opened, so it is not part of the transaction that writes the rows.
        /// </summary>
        public IslemSonucu BankayaYatan(double tutar, int kasaID, string baslik, string aciklama, string fisNo,
                                         int salesManRef, int pkID, string faturaFisNumarasi, string trdGrp, SatirEkBilgi ekBilgi,
                                         short branch, short department, int bankaID, int bankaHesapID, int kayitBilgisi)
        {
            // The try encloses the scope. An exception inside the using block therefore leaves the
            // scope without Complete, its disposal rolls the writes back, and the catch below
            // turns the exception into Sonuc 0.
            try
            {
                IslemSonucu islemSonucu = new IslemSonucu();
                // Counts cash rows with the same FICHENO. Any match makes the method answer with
                // Sonuc 2 without writing anything.
                int toplam = new BLL_KSLINE()
                    .GetAll(a => a.FICHENO == fisNo).ToList().Count;
                if (toplam < 1)
                {
                    using (TransactionScope scope = new TransactionScope())
                    {
                    // With no exchange rate the amount is used as it is; otherwise it is divided
                    // by the rate, so tutar 1000 with CURR_RATE 25 gives 40. A null ekBilgi throws
                    // here and ends in the catch as Sonuc 0.
                    double CurrencyDegerDovizli = (!ekBilgi.CURR_RATE.HasValue) ? tutar : tutar / ekBilgi.CURR_RATE.Value;
                    // The cash row is written first with TRANSREF -1, because the bank row it must
                    // point to does not exist yet.
                    LG_001_01_KSLINES kaynakEvrak = new BLL_KSLINE().KasaHareketEkle(kasaID, 21, baslik, tutar, -1, aciklama, fisNo, salesManRef,
                        1, trdGrp, faturaFisNumarasi, ekBilgi, CurrencyDegerDovizli, branch, department, DateTime.Now, kayitBilgisi, "");

                    // The bank row receives the cash row's LOGICALREF, which is only known once
                    // KasaHareketEkle has returned.
                    LG_001_01_BNFLINE hedefEvrak = new BLL_BNFLINE().BankaHareketEkle(bankaID, bankaHesapID, 0, kaynakEvrak.LOGICALREF,
                        1, 1, 10, "", tutar, 0, "", aciklama, salesManRef, 0, trdGrp, "", 0, ekBilgi, CurrencyDegerDovizli, branch, department, DateTime.Now, kayitBilgisi, "");

                    // Closes the link in the other direction: the bank row's LOGICALREF replaces
                    // the -1 placeholder, and Update persists it, so each row refers to the other.
                    kaynakEvrak.TRANSREF = hedefEvrak.LOGICALREF;
                    new BLL_KSLINE().Update(kaynakEvrak);
                    // Without Complete, disposing the scope at the end of the using block rolls
                    // back both inserts and the update.
                    scope.Complete();
                    }

                    islemSonucu.Sonuc = 1;
                    islemSonucu.SonucMesaji = "İşlem başarılı";
                    // SonucJSON echoes the caller's pkID in every outcome, so the caller can match
                    // the result to its own record.
                    islemSonucu.SonucJSON = pkID;
                }
                else
                {
                    islemSonucu.Sonuc = 2;
                    islemSonucu.SonucMesaji = "Fiş numaralı kayıt var.";
                    islemSonucu.SonucJSON = pkID;
                }
                return islemSonucu;
            }
            catch (Exception ex)
            {
                // Joins the outer message and, when present, the inner exception's message with "
                // - " into SonucMesaji, and keeps the exception itself in SonucEx.
                IslemSonucu islemSonucu = new IslemSonucu();
                string mesaj = ex.Message;
                if (ex.InnerException != null)
                {
                    mesaj += " - " + ex.InnerException.Message;
                }
                islemSonucu.Sonuc = 0;
                islemSonucu.SonucMesaji = mesaj;
                islemSonucu.SonucJSON = pkID;
                islemSonucu.SonucEx = ex;
                return islemSonucu;
            }
        }

        /// <summary>
        /// Posts a cash collection when cpType is 1 or a cash payment when cpType is 2. For these
        /// two values the cash row is always written. The current-account row, the risk update and
        /// the PAYTRANS row follow only when cariID is positive. When cariID is zero or negative,
        /// the cash row is instead tied to the invoice whose FICHENO equals faturaFisNumarasi. For
        /// any other cpType neither branch runs, and the success result is returned with nothing
        /// written.
        /// </summary>
        public IslemSonucu NakitTahsilatOdeme(double tutar, int kasaID, int cariID, string baslik, string aciklama, string fisNo,
            int salesManRef, int pkID, int cpType, string faturaFisNumarasi, string trdGrp, SatirEkBilgi ekBilgi,
            short branch, short department, DateTime createdDate, int kayitBilgisi, String guid = null)
        {
            // Here the scope encloses the try, so the duplicate check runs inside the transaction.
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {

                    IslemSonucu islemSonucu = new IslemSonucu();
                    int toplam = new BLL_KSLINE()
                        .GetAll(a => a.FICHENO == fisNo).ToList().Count;
                    if (toplam < 1)
                    {
                        // These empty instances are placeholders. Each is replaced by the object a
                        // BLL_ method returns before any of its properties is read.
                        LG_001_01_KSLINES kaynakEvrak = new LG_001_01_KSLINES();
                        LG_001_01_CLFLINE hedefEvrak = new LG_001_01_CLFLINE();

                        // Only the first CLRNUMS row for the account is used. When none exists,
                        // riskSistemTipi stays 1 and no risk update is made later.
                        var riskli = new BLL_CLRNUMS().GetAll(a => a.CLCARDREF == cariID).FirstOrDefault();

                        short riskSistemTipi = 1; //1 Sipariş
                        double CurrencyDegerDovizli = (!ekBilgi.CURR_RATE.HasValue) ? tutar : tutar / ekBilgi.CURR_RATE.Value;


                        // riskSistemTipi drops to 0 only when the risk row exists and its
                        // RISKTYPES1 equals 1. That 0 is passed into the account row and is what
                        // triggers riskBilgileriGuncelle further down.
                        if (riskli != null)
                            if (riskli.RISKTYPES1 == 1)
                                riskSistemTipi = 0;

                        if (cpType == 1) //Tahşilat-Kasa Tahsilat
                        {
                            short ksDocodeTip = 11;
                            int transRef = -1;
                            // A non-positive cariID means no current account is involved. The
                            // document type switches from 11 to 37, and the cash row's TRANSREF
                            // points at the matching invoice instead of an account row.
                            if (cariID <= 0)
                            {
                                ksDocodeTip = 37; //1 = Tahsilat , 6 = Serbest Meslek Makbuzu 37 = Perakende Makbuz
                                                  //INVOICE dan faturanın datasını alıp logical refini transrefe atıyoruzr.
                                var fatura = new BLL_INVOICE().GetAll(a => a.FICHENO == faturaFisNumarasi).FirstOrDefault();
                                // If no invoice has that FICHENO, transRef stays -1 and the cash
                                // row is written without a link.
                                if (fatura != null)
                                {
                                    transRef = fatura.LOGICALREF;
                                }
                            }
                            // The ninth argument is 0 here and 1 in the payment branch. Apart from
                            // the document type, it is the only argument that differs between the
                            // two branches' cash calls.
                            kaynakEvrak = new BLL_KSLINE().KasaHareketEkle(kasaID, ksDocodeTip, baslik, tutar, transRef, aciklama, fisNo, salesManRef,
                                0, trdGrp, faturaFisNumarasi, ekBilgi, CurrencyDegerDovizli, branch, department, createdDate, kayitBilgisi, guid);


                            //eğer cari bir kullanıcıysa CLFLINE a eklenmeli ve buradan logicalref alınıp kaynak evraklara transref değerine atanmalıdır.
                            if (cariID > 0)
                            {
                                // The account row is linked back to the cash row through its
                                // LOGICALREF and FICHENO. The document code falls back to an empty
                                // string when ekBilgi has no DOCODE.
                                hedefEvrak = new BLL_CLFLINE().CariHareketEkle(tutar, cariID, 1, kaynakEvrak.LOGICALREF, kaynakEvrak.FICHENO, (ekBilgi.DOCODE ?? ""), 10,
                                    aciklama, 0, 0, 1, 0, salesManRef, createdDate, ekBilgi, CurrencyDegerDovizli, riskSistemTipi, kayitBilgisi, "", "", "", 0
                                    , guid);

                                // Overwrites the -1 placeholder with the account row's reference
                                // before Update, so in this case the cash row points at the
                                // account row.
                                kaynakEvrak.TRANSREF = hedefEvrak.LOGICALREF;
                                // Risk totals are adjusted by the AMOUNT stored on the saved cash
                                // row. The third argument is 0 here and 1 in the payment branch.
                                if (riskSistemTipi == 0)
                                    new BLL_CLRNUMS().riskBilgileriGuncelle(riskli, kaynakEvrak.AMOUNT.Value, 0, 2, 1);

                                new BLL_KSLINE().Update(kaynakEvrak);

                                // Adds the PAYTRANS row keyed to the cash row's LOGICALREF, using
                                // a rate of 1 when ekBilgi carries none.
                                new BLL_PAYTRANS().OdemeHareketEkle(cariID, 10, 1, tutar, kaynakEvrak.LOGICALREF, 0, 0,
                                    1, aciklama, 1, (!ekBilgi.CURR_RATE.HasValue) ? 1 : ekBilgi.CURR_RATE.Value, 1, createdDate,
                                    DateTime.Now, ekBilgi.CURRENCY);
                            }
                        }
                        else if (cpType == 2) //Ödeme-Kasa Ödeme
                        {
                            // Payment mirrors the collection branch with these differences: type
                            // 12, or 31 when no account is involved; the cash row is written with
                            // 1 instead of 0; and the account row type is 2 instead of 1.
                            short ksDocodeTip = 12; // 31 = Satin alma iade faturası - müşteriye para iadesi
                            int transRef = -1;
                            if (cariID <= 0)
                            {
                                ksDocodeTip = 31;
                                var fatura = new BLL_INVOICE().GetAll(a => a.FICHENO == faturaFisNumarasi).FirstOrDefault();
                                if (fatura != null)
                                {
                                    transRef = fatura.LOGICALREF;
                                }
                            }
                            kaynakEvrak = new BLL_KSLINE().KasaHareketEkle(kasaID, ksDocodeTip, baslik, tutar, transRef, aciklama, fisNo, salesManRef,
                                1, trdGrp, faturaFisNumarasi, ekBilgi, CurrencyDegerDovizli, branch, department, createdDate, kayitBilgisi, guid);

                            if (cariID > 0)
                            {
                                // Unlike the collection branch, the cash row's FICHENO is also
                                // passed as the document code, so ekBilgi.DOCODE is not used here.
                                hedefEvrak = new BLL_CLFLINE().CariHareketEkle(tutar, cariID, 2, kaynakEvrak.LOGICALREF, kaynakEvrak.FICHENO, kaynakEvrak.FICHENO, 10,
                                    aciklama, 0, 0, 0, 0, salesManRef, createdDate, ekBilgi, CurrencyDegerDovizli, riskSistemTipi, kayitBilgisi, "", "", "", 0,
                                    guid);

                                kaynakEvrak.TRANSREF = hedefEvrak.LOGICALREF;
                                if (riskSistemTipi == 0)
                                    new BLL_CLRNUMS().riskBilgileriGuncelle(riskli, kaynakEvrak.AMOUNT.Value, 1, 2, 1);

                                new BLL_KSLINE().Update(kaynakEvrak);
                                // Mirrors the collection PAYTRANS call, with 2 instead of 1 as the
                                // third argument and 0 instead of 1 as the tenth.
                                new BLL_PAYTRANS().OdemeHareketEkle(cariID, 10, 2, tutar, kaynakEvrak.LOGICALREF, 0, 0,
                                    1, aciklama, 0, (!ekBilgi.CURR_RATE.HasValue) ? 1 : ekBilgi.CURR_RATE.Value, 1, createdDate,
                                    DateTime.Now, ekBilgi.CURRENCY);
                            }

                        }
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucMesaji = "İşlem başarılı";
                        islemSonucu.SonucJSON = pkID;
                    }

                    else
                    {
                        islemSonucu.Sonuc = 2;
                        islemSonucu.SonucMesaji = "Fiş numaralı kayıt var.";
                        islemSonucu.SonucJSON = pkID;
                    }


                    // The duplicate path also reaches this Complete, but nothing has been written
                    // on that path, so there is nothing to commit.
                    scope.Complete();
                    return islemSonucu;

                }
                catch (Exception ex)
                {
                    // Disposing without Complete rolls back every row written so far in this call,
                    // before the failure result is built.
                    scope.Dispose();
                    IslemSonucu islemSonucu = new IslemSonucu();
                    string mesaj = ex.Message;
                    if (ex.InnerException != null)
                    {
                        mesaj += " - " + ex.InnerException.Message;
                    }
                    islemSonucu.Sonuc = 0;
                    islemSonucu.SonucMesaji = mesaj;
                    islemSonucu.SonucJSON = pkID;
                    islemSonucu.SonucEx = ex;
                    return islemSonucu;
                }
            }
        }

        /// <summary>
        /// Posts a credit-card collection (cpType 1, fiche type 70) or payment (cpType 2, fiche
        /// type 72) as four linked writes: a CLFICHE header, a CLFLINE line under it, a PAYTRANS
        /// row and a BNFLINE bank row. A risk update is added when risk is tracked. Duplicates are
        /// judged against CLFICHE rather than the cash lines used by the other two methods.
        /// </summary>
        public IslemSonucu KrediTahsilatOdeme(double tutar, int cariID, string baslik, int bankaHesapID, int bankaID, string aciklama, string fisNo,
            int salesManRef, int pkID, int cpType, string trdGrp, String docode, SatirEkBilgi ekBilgi,
            short branch, short department, DateTime createdDate, int kayitBilgisi, String guid = null)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {

                    IslemSonucu islemSonucu = new IslemSonucu();
                    int toplam = new BLL_CLFICHE()
                        .GetAll(a => a.FICHENO == fisNo).ToList().Count;
                    if (toplam < 1)
                    {
                        // These slip details default to empty strings and are overwritten from
                        // ekBilgi when it is given.
                        string batchNumarası = "";
                        string cardNo = "";
                        string autNum = "";
                        if (ekBilgi != null)
                        {
                            // Whenever ekBilgi is not null, its DOCODE (or an empty string)
                            // replaces the docode argument. The parameter therefore only takes
                            // effect when ekBilgi is null.
                            docode = ekBilgi.DOCODE ?? "";
                            batchNumarası = ekBilgi.BATCHNUM ?? "";
                            cardNo = ekBilgi.CREDITCNO ?? "";
                            autNum = ekBilgi.APPROVENUM ?? "";
                            string terminalID = ekBilgi.POSTERMINALNUM ?? "";
                        }
                        // This conversion also accepts a null ekBilgi. For example, tutar 500 with
                        // no rate stays 500, and with a rate of 20 it becomes 25.
                        double CurrencyDegerDovizli = (ekBilgi != null && ekBilgi.CURR_RATE != null) ? tutar / ekBilgi.CURR_RATE.Value : tutar;
                        var riskli = new BLL_CLRNUMS().GetAll(a => a.CLCARDREF == cariID).FirstOrDefault();

                        short riskSistemTipi = 1; //1 Sipariş
                        if (riskli != null)
                            if (riskli.RISKTYPES1 == 1)
                                riskSistemTipi = 0;

                        if (cpType == 1) //Tahşilat
                        {
                            // The header is written first because the line needs its LOGICALREF
                            // and FICHENO. Between the two branches, the header differs by true
                            // versus false and the line by 1 versus 0 in its eleventh argument.
                            LG_001_01_CLFICHE kaynakEvrak = new BLL_CLFICHE().CariFisKaydet(70, tutar, true, cariID, bankaHesapID,
                                fisNo, salesManRef, trdGrp, kayitBilgisi, riskSistemTipi, ekBilgi, department, aciklama, createdDate, guid);
                            LG_001_01_CLFLINE hedefEvrak = new BLL_CLFLINE().CariHareketEkle(tutar, cariID, 70, kaynakEvrak.LOGICALREF, kaynakEvrak.FICHENO, docode, 5,
                                 aciklama, 1, tutar, 1, bankaHesapID, salesManRef, createdDate, ekBilgi, CurrencyDegerDovizli, riskSistemTipi, kayitBilgisi,
                                 batchNumarası, cardNo, autNum, department, guid);

                            // The risk amount comes from the saved line's AMOUNT, and the last
                            // argument is 4 where the cash method passes 1.
                            if (riskSistemTipi == 0)
                                new BLL_CLRNUMS().riskBilgileriGuncelle(riskli, hedefEvrak.AMOUNT.Value, 0, 2, 4);

                            // Both PAYTRANS and the bank row are keyed to the account line's
                            // LOGICALREF, so they must come after CariHareketEkle.
                            new BLL_PAYTRANS().OdemeHareketEkle(cariID, 5, 70, tutar, hedefEvrak.LOGICALREF, 0, bankaHesapID, 4,
                                aciklama, 1, (ekBilgi.CURR_RATE != null) ? ekBilgi.CURR_RATE.Value : 1, 1, createdDate,
                                DateTime.Now, ekBilgi.CURRENCY);

                            // The bank row has 0 as its fourteenth argument here and 1 in the
                            // payment branch; its other arguments match.
                            new BLL_BNFLINE().BankaHareketEkle(bankaID, bankaHesapID, cariID, 0, 50, 1, 0, "", tutar, hedefEvrak.LOGICALREF, "", aciklama,
                                salesManRef, 0, trdGrp, docode, riskSistemTipi, ekBilgi, CurrencyDegerDovizli, branch, department, createdDate, kayitBilgisi, guid);
                        }
                        else if (cpType == 2) //Ödeme
                        {
                            // The payment header is saved with an empty description, while
                            // aciklama still goes to its line.
                            LG_001_01_CLFICHE kaynakEvrak = new BLL_CLFICHE().CariFisKaydet(72, tutar, false, cariID, bankaHesapID,
                                fisNo, salesManRef, trdGrp, kayitBilgisi, riskSistemTipi, ekBilgi, department, "", createdDate, guid);
                            LG_001_01_CLFLINE hedefEvrak = new BLL_CLFLINE().CariHareketEkle(tutar, cariID, 72, kaynakEvrak.LOGICALREF, kaynakEvrak.FICHENO, docode, 5,
                                aciklama, 1, tutar, 0, bankaHesapID, salesManRef, createdDate, ekBilgi, CurrencyDegerDovizli, riskSistemTipi, kayitBilgisi,
                                batchNumarası, cardNo, autNum, department, guid);

                            if (riskSistemTipi == 0)
                                new BLL_CLRNUMS().riskBilgileriGuncelle(riskli, hedefEvrak.AMOUNT.Value, 1, 2, 4);

                            // Unlike the collection branch, no currency is passed to PAYTRANS
                            // here.
                            new BLL_PAYTRANS().OdemeHareketEkle(cariID, 5, 72, tutar, hedefEvrak.LOGICALREF, 0, bankaHesapID, 4,
                                aciklama, 0, (ekBilgi.CURR_RATE != null) ? ekBilgi.CURR_RATE.Value : 1, 1, createdDate,
                                DateTime.Now, null);

                            new BLL_BNFLINE().BankaHareketEkle(bankaID, bankaHesapID, cariID, 0, 50, 1, 0, "", tutar, hedefEvrak.LOGICALREF, "", aciklama,
                                salesManRef, 1, trdGrp, docode, riskSistemTipi, ekBilgi, CurrencyDegerDovizli, branch, department, createdDate, kayitBilgisi, guid);
                        }

                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucMesaji = "İşlem başarılı";
                        islemSonucu.SonucJSON = pkID;

                    }

                    else
                    {
                        islemSonucu.Sonuc = 2;
                        islemSonucu.SonucMesaji = "Fiş numaralı kayıt var.";
                        islemSonucu.SonucJSON = pkID;
                    }

                    // As in the cash method, the duplicate path also passes this Complete with
                    // nothing written.
                    scope.Complete();
                    return islemSonucu;
                }
                catch (Exception ex)
                {
                    scope.Dispose();
                    IslemSonucu islemSonucu = new IslemSonucu();
                    string mesaj = ex.Message;
                    if (ex.InnerException != null)
                    {
                        mesaj += " - " + ex.InnerException.Message;
                    }
                    islemSonucu.Sonuc = 0;
                    islemSonucu.SonucMesaji = mesaj;
                    islemSonucu.SonucJSON = pkID;
                    islemSonucu.SonucEx = ex;
                    return islemSonucu;
                }
            }

        }

        /// <summary>
        /// Posts a cheque or note collection. It writes a CSROLL roll, one or more CSCARD cards
        /// each with a CSTRANS movement row and a PAYTRANS row, a single account line for the whole
        /// amount, and a collateral risk entry. Only cpType 1 writes anything; other values return
        /// success with no rows. When altKayitlar has items, each item becomes its own card under
        /// one roll; otherwise a single card is written with fisNo as its serial.
        /// </summary>
        public IslemSonucu CekSenetTahsilatOdeme(double tutar, int cariID, short cekSenetTip, string baslik, string aciklama, int salesManRef, string fisNo, int pkID, int cpType, string trdGrp, CekSenetBilgi cekSenetBilgi,
             SatirEkBilgi ekBilgi, short branch, short department, String guid, List<MMX_001_01_COLLECTION_PAYMENT> altKayitlar, int kayitBilgisi)
        {
            using (TransactionScope scope = new TransactionScope())
            {
                try
                {
                    IslemSonucu islemSonucu = new IslemSonucu();
                    // Duplicates are checked against card serial numbers, here against the
                    // incoming fisNo.
                    int toplam = new BLL_CSCARD()
                        .GetAll(a => a.SERINO == fisNo).ToList().Count;
                    if (toplam < 1)
                    {

                        double CurrencyDegerDovizli = (ekBilgi.CURR_RATE != null) ? tutar / ekBilgi.CURR_RATE.Value : tutar;
                        short cekSenetEvrakTipi = 0;
                        short cekSenetFisTipi = 0;

                        // cekSenetTip 1 selects account document type 61 and fiche type 2. Any
                        // other value, not only 2, selects 62 and 3.
                        if (cekSenetTip == 1)
                        {
                            cekSenetEvrakTipi = 61;
                            cekSenetFisTipi = 2;
                        }

                        else
                        {
                            cekSenetEvrakTipi = 62;
                            cekSenetFisTipi = 3;
                        }


                        // Days is truncated toward zero. A due date 10 days and 5 hours ahead
                        // gives 10, which reaches the roll as 11, and a past due date gives a
                        // negative count.
                        TimeSpan timeSpsn = cekSenetBilgi.vadeTarihi - System.DateTime.Now;
                        int gunFarki = timeSpsn.Days;

                        if (cpType == 1) //Tahsilat
                        {
                            var riskli = new BLL_CLRNUMS().GetAll(a => a.CLCARDREF == cariID).FirstOrDefault();

                            //CLRNUMS RISKTYPES = 0 BORÇ - 1 SİPARİŞ - 2 BORÇ+SİPARİŞ 
                            //CLRNUMS RISKTYPES3 = ÇEK RİSKLİ - RISKTYPES7 = SENET RİSKLİ
                            short riskSistemTipi = 1; //1 Sipariş
                            // riskTipiCekSenet starts as the fiche type and is the value the final
                            // risk update receives.
                            short riskTipiCekSenet = cekSenetFisTipi;
                            if (riskli != null)
                            {
                                // Risk is tracked when RISKTYPES3 is 1 and ciro is 0, or when
                                // RISKTYPES7 is 1 and ciro is 1. Only one of these can match,
                                // because ciro cannot be both.
                                if (riskli.RISKTYPES3 == 1 && cekSenetBilgi != null && cekSenetBilgi.ciro == 0)
                                {
                                    riskSistemTipi = 0;
                                }
                            }
                            if (riskli != null)
                            {
                                if (riskli.RISKTYPES7 == 1 && cekSenetBilgi != null && cekSenetBilgi.ciro == 1)
                                {
                                    riskSistemTipi = 0;
                                    // Repeats the digit, so fiche type 2 becomes 22 and 3 becomes
                                    // 33.
                                    riskTipiCekSenet = short.Parse(riskTipiCekSenet.ToString() + riskTipiCekSenet.ToString());
                                }
                            }

                            // Set to 2 when ekBilgi names a currency and 0 otherwise, and passed
                            // to every CSTRANS row.
                            short cekSenetDovizYerel = (ekBilgi.CURRENCY != null) ? short.Parse("2") : short.Parse("0");
                            // The roll is written before any card because each movement row and
                            // PAYTRANS row needs its LOGICALREF.
                            LG_001_01_CSROLL csRollKayit = new BLL_CSROLL().CekSenetBordro(cariID, cekSenetTip, gunFarki + 1, tutar, salesManRef,
                                fisNo, trdGrp, CurrencyDegerDovizli, ekBilgi.CURR_RATE, ekBilgi.CURRENCY, kayitBilgisi, guid, aciklama, riskSistemTipi, branch, department);

                            // A null altKayitlar throws here and ends in the catch. Each item is
                            // checked against its own FICHE_NO, so one item's serial already
                            // existing stops the whole call.
                            if (altKayitlar.Count > 0)
                            {
                                foreach (MMX_001_01_COLLECTION_PAYMENT item in altKayitlar)
                                {

                                    //Bordro kayıtlarında karşı cinslerden sadece ilkinde risğine işleme olmasını engellemek için altkayıtlar ile gönderiliyor.
                                    //CLCARD/Merkez Müşteri kodu bu yüzden Farklı cinslere olanlar ayrı cari gider.

                                    double dovizliAltDegerdovizli = Convert.ToDouble(item.TOTAL);
                                    //Evrakın daha önceden yüklenmediğinden emin oluyoruz.
                                    int sayi = new BLL_CSCARD()
                                    .GetAll(a => a.SERINO == item.FICHE_NO).ToList().Count;

                                    if (sayi < 1)
                                    {
                                        // Each item carries its own cheque or note details as
                                        // JSON, and these are used in place of the cekSenetBilgi
                                        // argument.
                                        CekSenetBilgi cs = Newtonsoft.Json.JsonConvert.DeserializeObject<CekSenetBilgi>(item.CEK_SENET_BILGISI_JSON);


                                        // The item's TOTAL is passed both as the amount and as the
                                        // currency amount.
                                        LG_001_01_CSCARD kayit = new BLL_CSCARD().CekSenetGirisi(1, "", "", baslik, Convert.ToDouble(item.TOTAL), cekSenetTip,
                                        salesManRef, item.FICHE_NO, trdGrp, cs, riskSistemTipi, Convert.ToDouble(item.TOTAL), ekBilgi.CURRENCY, ekBilgi.CURR_RATE, branch, guid);

                                        // Ties the new card to the shared roll, so all items of
                                        // one call sit under the same roll.
                                        LG_001_01_CSTRANS csTransKayit = new BLL_CSTRANS().CekSenetHareketEkle(kayit.LOGICALREF,
                                        csRollKayit.LOGICALREF, cekSenetTip, cariID, riskSistemTipi, cekSenetDovizYerel, guid);


                                        new BLL_PAYTRANS().OdemeHareketEkle(cariID, 6, cekSenetTip,
                                        Convert.ToDouble(item.TOTAL), csRollKayit.LOGICALREF, csTransKayit.LOGICALREF, 0, cekSenetFisTipi,
                                        aciklama, 1, (ekBilgi.CURR_RATE != null) ? ekBilgi.CURR_RATE.Value : 1, 0,
                                        DateTime.Now, DateTime.Now, ekBilgi.CURRENCY);
                                    }
                                    else
                                    {
                                        // Disposing before the return rolls back the roll and
                                        // every card, movement and PAYTRANS row already written
                                        // for earlier items, so no partial roll remains.
                                        scope.Dispose();
                                        islemSonucu.Sonuc = 2;
                                        islemSonucu.SonucMesaji = "Fiş numaralı kayıt var.";
                                        islemSonucu.SonucJSON = pkID;
                                        return islemSonucu;
                                    }
                                }

                            }

                            else
                            {
                                // The single-card path uses fisNo as the card serial,
                                // cekSenetBilgi as its details and the rate-converted amount.
                                LG_001_01_CSCARD kayit = new BLL_CSCARD().CekSenetGirisi(1, "", "", baslik, tutar, cekSenetTip,
                                salesManRef, fisNo, trdGrp, cekSenetBilgi, riskSistemTipi, CurrencyDegerDovizli, ekBilgi.CURRENCY, ekBilgi.CURR_RATE, branch, guid);

                                LG_001_01_CSTRANS csTransKayit = new BLL_CSTRANS().CekSenetHareketEkle(kayit.LOGICALREF,
                                csRollKayit.LOGICALREF, cekSenetTip, cariID, riskSistemTipi, cekSenetDovizYerel, guid);

                                new BLL_PAYTRANS().OdemeHareketEkle(cariID, 6, cekSenetTip,
                                tutar, csRollKayit.LOGICALREF, csTransKayit.LOGICALREF, 0, cekSenetFisTipi,
                                aciklama, 1, (ekBilgi.CURR_RATE != null) ? ekBilgi.CURR_RATE.Value : 1, 0,
                                DateTime.Now, DateTime.Now, ekBilgi.CURRENCY);
                            }


                            // One account line covers the full tutar however many cards were
                            // written. It refers to the roll by LOGICALREF and ROLLNO, and it is
                            // dated DateTime.Now because this method takes no creation date.
                            new BLL_CLFLINE().CariHareketEkle(tutar, cariID, cekSenetEvrakTipi, csRollKayit.LOGICALREF, csRollKayit.ROLLNO, fisNo, 6,
                                    aciklama, 0, 0, 1, 0, salesManRef, DateTime.Now, ekBilgi, CurrencyDegerDovizli, riskSistemTipi, kayitBilgisi, "", "", "", 0,
                                    guid);

                            // RiskEkle runs for every collection; only riskBilgileriGuncelle
                            // depends on riskSistemTipi being 0.
                            new BLL_CLCOLLATRLRISK().RiskEkle(cariID);
                            if (riskSistemTipi == 0)
                                new BLL_CLRNUMS().riskBilgileriGuncelle(riskli, Convert.ToDouble(tutar), 0, 2, riskTipiCekSenet);

                        }
                        islemSonucu.Sonuc = 1;
                        islemSonucu.SonucMesaji = "İşlem başarılı";
                        islemSonucu.SonucJSON = pkID;
                        // Complete is reached only on this success path; the duplicate paths
                        // dispose the scope instead.
                        scope.Complete();

                    }

                    else
                    {
                        scope.Dispose();
                        islemSonucu.Sonuc = 2;
                        islemSonucu.SonucMesaji = "Fiş numaralı kayıt var.";
                        islemSonucu.SonucJSON = pkID;
                    }



                    // In the duplicate case the scope is already disposed at this point, so
                    // leaving the using block commits nothing.
                    return islemSonucu;
                }
                catch (Exception ex)
                {
                    // Disposing without Complete rolls back the roll, cards and other rows written
                    // before the exception.
                    scope.Dispose();
                    IslemSonucu islemSonucu = new IslemSonucu();
                    string mesaj = ex.Message;
                    if (ex.InnerException != null)
                    {
                        mesaj += " - " + ex.InnerException.Message;
                    }
                    islemSonucu.Sonuc = 0;
                    islemSonucu.SonucMesaji = mesaj;
                    islemSonucu.SonucJSON = pkID;
                    islemSonucu.SonucEx = ex;
                    return islemSonucu;
                }
            }
        }
    }
}
