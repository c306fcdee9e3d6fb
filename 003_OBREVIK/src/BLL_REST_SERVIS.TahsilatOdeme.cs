/*
 * Both methods turn a collection or payment record into a safe-deposit slip, serialize it to JSON
 * and post it to the REST service's /api/v1/safeDepositSlips endpoint. Each first looks for an
 * existing line with the same FICHE_NO through BLL_KSLINE and, if one is found, returns Sonuc 2
 * without posting anything. Optional extra fields come from EK_BILGI_JSON as a SatirEkBilgi. The
 * cash path attaches one client-account item carrying the debit or credit, while the bank path
 * attaches one bank item plus an ARP attachment with no items. Sonuc is 1 on a successful post and
 * 0 on failure, and SonucJSON always carries the record's PK_ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.Base;
using ZENLIB;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.RestServisNakitTahsilatOdemeEntity;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Cash variant. When CP_TYPE is 1 the record is a payment: slip TYPE 11, SIGN 0, and the
        /// total goes to the item's CREDIT. Any other CP_TYPE, null included, is a collection: TYPE
        /// 12, SIGN 1, and the total goes to DEBIT.
        /// </summary>
        public IslemSonucu NakitTahsilatOdemeKaydet(MMX_001_01_COLLECTION_PAYMENT eklenecekKayit)
        {
            KullaniciVeDepo kullaniciDepo = new BLL_SABIT().KullaniciVeDepoGetir();
            IslemSonucu sonuc = new IslemSonucu();

            // The whole matching set is materialized just to count it. A count of zero means this
            // fiche number has not been booked yet.
            if (new BLL_KSLINE().GetAll(a => a.FICHENO == eklenecekKayit.FICHE_NO).ToList().Count < 1)
            {
                SD_TRANSACTION SD_TRANSACTION = new SD_TRANSACTION();
                ATTACHMENT_ARP ATTACHMENT_ARP = new ATTACHMENT_ARP();
                items ATTACHMENT_ARP_ITEM = new items();

                LG_001_KSCARD kasa = new BLL_KSCARD().GetAll(a => a.LOGICALREF == eklenecekKayit.CSCARD_ID).FirstOrDefault();
                // The client card's DEFINITION_ becomes the slip's MASTER_TITLE. It is null when
                // no card has CLCARD_ID as its LOGICALREF.
                string CLCARD_TITLE = new BLL_CLCARD().GetAll(a => a.LOGICALREF == eklenecekKayit.CLCARD_ID).Select(a => a.DEFINITION_).FirstOrDefault();
                // Both sides start at zero so that only the side chosen below carries the total.
                ATTACHMENT_ARP_ITEM.CREDIT = 0;
                ATTACHMENT_ARP_ITEM.DEBIT = 0;

                //Eğer Ek bilgiler boş değil ise onlar assignlanıyor
                SatirEkBilgi ekBilgi = new SatirEkBilgi();
                if (!string.IsNullOrEmpty(eklenecekKayit.EK_BILGI_JSON))
                {
                    try
                    {
                        // If the JSON does not parse, the exception is swallowed and ekBilgi keeps
                        // the freshly constructed default instance. The rest of the method then
                        // runs with empty extra data.
                        ekBilgi = Newtonsoft.Json.JsonConvert.DeserializeObject<SatirEkBilgi>(eklenecekKayit.EK_BILGI_JSON);
                    }
                    catch (Exception)
                    {
                    }
                }

                RestSonuc sonucRest = new RestSonuc();
                if (eklenecekKayit.CP_TYPE == 1)//Ödeme
                {
                    ATTACHMENT_ARP_ITEM.SIGN = 0;
                    SD_TRANSACTION.SIGN = 0;
                    SD_TRANSACTION.TYPE = 11;
                    ATTACHMENT_ARP_ITEM.CREDIT = eklenecekKayit.TOTAL ?? 0;
                }
                else
                {
                    ATTACHMENT_ARP_ITEM.SIGN = 1;
                    SD_TRANSACTION.SIGN = 1;
                    SD_TRANSACTION.TYPE = 12;
                    ATTACHMENT_ARP_ITEM.DEBIT = eklenecekKayit.TOTAL ?? 0;
                }

                SD_TRANSACTION.SD_CODE = kasa.CODE;
                // When EXPIRY_DATE is missing, the current time is used. HOUR and MINUTE are split
                // from this value, so 14:35 gives HOUR 14 and MINUTE 35, and DOC_DATE repeats it.
                SD_TRANSACTION.DATE = eklenecekKayit.EXPIRY_DATE ?? System.DateTime.Now;
                SD_TRANSACTION.HOUR = SD_TRANSACTION.DATE.Hour;
                SD_TRANSACTION.MINUTE = SD_TRANSACTION.DATE.Minute;
                SD_TRANSACTION.DESCRIPTION = eklenecekKayit.DESCR;
                SD_TRANSACTION.MASTER_TITLE = CLCARD_TITLE;
                SD_TRANSACTION.AMOUNT = eklenecekKayit.TOTAL ?? 0;
                SD_TRANSACTION.DOC_NUMBER = eklenecekKayit.FICHE_NO;
                SD_TRANSACTION.DOC_DATE = SD_TRANSACTION.DATE;
                // A missing DOCODE becomes an empty string, so the item's document number is never
                // null. TRANNO carries the fiche number instead.
                ATTACHMENT_ARP_ITEM.DOC_NUMBER = ekBilgi.DOCODE ?? "";
                ATTACHMENT_ARP_ITEM.TRANNO = eklenecekKayit.FICHE_NO;

                // DIVISION is set only when the current user has a depot with a DIVISNR. Otherwise
                // it keeps its default.
                if (kullaniciDepo.Depo != null)
                {
                    int? depo = kullaniciDepo.Depo.DIVISNR;
                    if (depo.HasValue)
                        SD_TRANSACTION.DIVISION = depo.Value;
                }

                // Modification stamps are filled only when LAST_MODIFIED_DATE is present, so the
                // DateTime.Now fallback inside this block is never taken. A missing MODIFIED_USER
                // becomes 0.
                if (eklenecekKayit.LAST_MODIFIED_DATE != null)
                {
                    DateTime gunceTarih = eklenecekKayit.LAST_MODIFIED_DATE ?? DateTime.Now;
                    SD_TRANSACTION.MODIFIED_BY = eklenecekKayit.MODIFIED_USER ?? 0;
                    SD_TRANSACTION.DATE_MODIFIED = gunceTarih;
                    SD_TRANSACTION.HOUR_MODIFIED = gunceTarih.Hour;
                    SD_TRANSACTION.MIN_MODIFIED = gunceTarih.Minute;
                    SD_TRANSACTION.SEC_MODIFIED = gunceTarih.Second;
                }

                // Transaction-currency fields are set only for a nonzero CURRENCY, on both the
                // slip and the item. TC_AMOUNT is the local total divided by CURR_RATE, so TOTAL
                // 3000 at rate 30 gives 100. CURRSEL_TOTALS is fixed at 3, and LINEEXCTYP fills
                // the details and item selection.
                if (ekBilgi.CURRENCY != null)
                {
                    if ((ekBilgi.CURRENCY ?? 0) != 0)
                    {
                        SD_TRANSACTION.CURR_TRANS = (int)ekBilgi.CURRENCY;
                        SD_TRANSACTION.TC_XRATE = ekBilgi.CURR_RATE.Value;
                        SD_TRANSACTION.TC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.CURR_RATE ?? 1);
                        SD_TRANSACTION.CURRSEL_DETAILS = (int)ekBilgi.LINEEXCTYP;
                        SD_TRANSACTION.CURRSEL_TOTALS = (int)3;


                        ATTACHMENT_ARP_ITEM.CURRSEL_TRANS = (int)ekBilgi.LINEEXCTYP;
                        ATTACHMENT_ARP_ITEM.CURR_TRANS = (int)ekBilgi.CURRENCY;
                        ATTACHMENT_ARP_ITEM.TC_XRATE = ekBilgi.CURR_RATE.Value;
                        ATTACHMENT_ARP_ITEM.TC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.CURR_RATE ?? 1);
                    }
                }

                // Report-currency values are written only when the rate is present and neither 1
                // nor 0. A rate of 0 is skipped, which keeps the division below from running. For
                // example, TOTAL 3000 at rate 1.5 gives RC_AMOUNT 2000 on both the item and the
                // slip.
                if (ekBilgi.REPORT_CURR_RATE != null)
                {
                    if ((ekBilgi.REPORT_CURR_RATE ?? 1) != (double)1)
                    {
                        if ((ekBilgi.REPORT_CURR_RATE ?? 0) != (double)0)
                        {
                            ATTACHMENT_ARP_ITEM.RC_XRATE = ekBilgi.REPORT_CURR_RATE.Value;
                            ATTACHMENT_ARP_ITEM.RC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.REPORT_CURR_RATE ?? 1);
                            SD_TRANSACTION.RC_XRATE = ekBilgi.REPORT_CURR_RATE.Value;
                            SD_TRANSACTION.RC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.REPORT_CURR_RATE ?? 1);
                        }
                    }
                }

                // TIME is built by Ortak.ZamanGetir from the same date source as DATE, so the two
                // stay consistent.
                SD_TRANSACTION.TIME = Ortak.ZamanGetir(eklenecekKayit.EXPIRY_DATE ?? System.DateTime.Now);
                ATTACHMENT_ARP_ITEM.AFFECT_RISK = 1;
                ATTACHMENT_ARP_ITEM.DOC_DATE = eklenecekKayit.EXPIRY_DATE ?? System.DateTime.Now;
                // A missing client reference becomes 0. AFFECT_RISK is fixed at 1 for every cash
                // item.
                ATTACHMENT_ARP_ITEM.CLIENTREF = eklenecekKayit.CLCARD_ID ?? 0;
                ATTACHMENT_ARP_ITEM.SALESMANREF = (int)eklenecekKayit.SALESMAN_REF;

                // The slip's attachment holds the item object itself, not a copy. Properties set
                // on ATTACHMENT_ARP_ITEM after this point, such as DEPARTMENT, still reach the
                // serialized JSON.
                ATTACHMENT_ARP.items = new List<items>();
                ATTACHMENT_ARP.items.Add(ATTACHMENT_ARP_ITEM);
                SD_TRANSACTION.ATTACHMENT_ARP = ATTACHMENT_ARP;

                SD_TRANSACTION.DEPARTMENT = eklenecekKayit.DEPARTMENT ?? 0;
                ATTACHMENT_ARP_ITEM.DEPARTMENT = eklenecekKayit.DEPARTMENT ?? 0;
                SD_TRANSACTION.SALESMANREF = (int)eklenecekKayit.SALESMAN_REF;

                SD_TRANSACTION.AUXIL_CODE = ekBilgi.SPECODE;
                SD_TRANSACTION.AUTH_CODE = ekBilgi.CYPHCODE;

                // GUID is sent only when SPEC_FIELD3 has text. Otherwise the slip's own default is
                // left in place.
                if (!string.IsNullOrEmpty(eklenecekKayit.SPEC_FIELD3))
                {
                    SD_TRANSACTION.GUID = eklenecekKayit.SPEC_FIELD3;
                }

                // The whole object graph is serialized, attachments included. It is posted with an
                // empty third argument to the configured service address.
                string postData = Newtonsoft.Json.JsonConvert.SerializeObject(SD_TRANSACTION, Newtonsoft.Json.Formatting.Indented);
                sonucRest = new RestSonuc();

                sonucRest = Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/safeDepositSlips", postData,"");

                if (sonucRest.Sonuc == 1)
                {
                    sonuc.Sonuc = 1;
                    sonuc.SonucJSON = eklenecekKayit.PK_ID;
                }
                else
                {
                    // On failure, the service's error object is returned in SonucEx and the raw
                    // response is passed to restHatasiYaz. PK_ID is still returned so the caller
                    // can tell which record failed.
                    sonuc.Sonuc = 0;
                    sonuc.SonucJSON = eklenecekKayit.PK_ID;
                    sonuc.SonucEx = sonucRest.SonucObject;
                    restHatasiYaz(sonucRest);
                }                
            }
            else
            {
                // Sonuc 2 marks a fiche number that already exists. Nothing is built or sent in
                // this case.
                sonuc.Sonuc = 2;
                sonuc.SonucJSON = eklenecekKayit.PK_ID;
            }
            return sonuc;
        }

        /// <summary>
        /// Bank variant. When CP_TYPE is 1 the slip is TYPE 22 with SIGN 0, and any other value
        /// gives TYPE 21 with SIGN 1. Unlike the cash path, MASTER_TITLE comes from the record's
        /// own TITLE, and the amount travels on a bank item instead of a client-account item.
        /// </summary>
        public IslemSonucu BankaIslemleri(MMX_001_01_COLLECTION_PAYMENT eklenecekKayit)
        {
            KullaniciVeDepo kullaniciDepo = new BLL_SABIT().KullaniciVeDepoGetir();
            IslemSonucu sonuc = new IslemSonucu();

            if (new BLL_KSLINE().GetAll(a => a.FICHENO == eklenecekKayit.FICHE_NO).ToList().Count < 1)
            {
                SD_TRANSACTION SD_TRANSACTION = new SD_TRANSACTION();
                ATTACHMENT_ARP ATTACHMENT_ARP = new ATTACHMENT_ARP();
                ATTACHMENT_BANK ATTACHMENT_BANK = new ATTACHMENT_BANK();

                LG_001_KSCARD kasa = new BLL_KSCARD().GetAll(a => a.LOGICALREF == eklenecekKayit.CSCARD_ID).FirstOrDefault();

                //Eğer Ek bilgiler boş değil ise onlar assignlanıyor
                SatirEkBilgi ekBilgi = new SatirEkBilgi();
                if (!string.IsNullOrEmpty(eklenecekKayit.EK_BILGI_JSON))
                {
                    try
                    {
                        ekBilgi = Newtonsoft.Json.JsonConvert.DeserializeObject<SatirEkBilgi>(eklenecekKayit.EK_BILGI_JSON);
                    }
                    catch (Exception)
                    {
                    }
                }

                if (eklenecekKayit.CP_TYPE == 1)//Ödeme
                {
                    SD_TRANSACTION.SIGN = 0;
                    SD_TRANSACTION.TYPE = 22;
                }
                else
                {

                    SD_TRANSACTION.SIGN = 1;
                    SD_TRANSACTION.TYPE = 21;
                }
                // Header fields are filled the same way as in the cash variant, including the
                // EXPIRY_DATE fallback to now.
                SD_TRANSACTION.SD_CODE = kasa.CODE;
                SD_TRANSACTION.DATE = eklenecekKayit.EXPIRY_DATE ?? System.DateTime.Now;
                SD_TRANSACTION.HOUR = SD_TRANSACTION.DATE.Hour;
                SD_TRANSACTION.MINUTE = SD_TRANSACTION.DATE.Minute;
                SD_TRANSACTION.DESCRIPTION = eklenecekKayit.DESCR;
                SD_TRANSACTION.MASTER_TITLE = eklenecekKayit.TITLE;
                SD_TRANSACTION.AMOUNT = eklenecekKayit.TOTAL ?? 0;
                SD_TRANSACTION.DOC_NUMBER = eklenecekKayit.FICHE_NO; ;
                SD_TRANSACTION.DOC_DATE = SD_TRANSACTION.DATE;

                if (kullaniciDepo.Depo != null)
                {
                    int? depo = kullaniciDepo.Depo.DIVISNR;
                    if (depo.HasValue)
                        SD_TRANSACTION.DIVISION = depo.Value;
                }

                if (eklenecekKayit.LAST_MODIFIED_DATE != null)
                {
                    DateTime gunceTarih = eklenecekKayit.LAST_MODIFIED_DATE ?? DateTime.Now;
                    SD_TRANSACTION.MODIFIED_BY = eklenecekKayit.MODIFIED_USER ?? 0;
                    SD_TRANSACTION.DATE_MODIFIED = gunceTarih;
                    SD_TRANSACTION.HOUR_MODIFIED = gunceTarih.Hour;
                    SD_TRANSACTION.MIN_MODIFIED = gunceTarih.Minute;
                    SD_TRANSACTION.SEC_MODIFIED = gunceTarih.Second;
                }

                // The slip's TC_AMOUNT is computed here and reused by the bank item below. Without
                // a nonzero CURRENCY, the item receives the slip's default TC_AMOUNT.
                if (ekBilgi.CURRENCY != null)
                {
                    if ((ekBilgi.CURRENCY ?? 0) != 0)
                    {

                        SD_TRANSACTION.CURR_TRANS = (int)ekBilgi.CURRENCY;
                        SD_TRANSACTION.TC_XRATE = ekBilgi.CURR_RATE.Value;
                        SD_TRANSACTION.CURRSEL_DETAILS = (int)ekBilgi.LINEEXCTYP;
                        SD_TRANSACTION.CURRSEL_TOTALS = (int)3;

                        SD_TRANSACTION.TC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.CURR_RATE ?? 1);
                    }
                }

                // Only the slip gets report-currency values here, because there is no ARP item to
                // carry them. Rates of 1 or 0 are skipped as in the cash path.
                if (ekBilgi.REPORT_CURR_RATE != null)
                {
                    if ((ekBilgi.REPORT_CURR_RATE ?? 1) != (double)1)
                    {
                        if ((ekBilgi.REPORT_CURR_RATE ?? 0) != (double)0)
                        {
                            SD_TRANSACTION.RC_XRATE = ekBilgi.REPORT_CURR_RATE.Value;
                            SD_TRANSACTION.RC_AMOUNT = (eklenecekKayit.TOTAL ?? 0) / (ekBilgi.REPORT_CURR_RATE ?? 1);
                        }
                    }
                }

                SD_TRANSACTION.TIME = Ortak.ZamanGetir(eklenecekKayit.EXPIRY_DATE ?? System.DateTime.Now);
                // The bank item always books the full total on DEBIT, whatever the direction.
                // Direction is carried by SIGN, which is the inverse of the slip's: a collection
                // slip (SIGN 1) gives item SIGN 0, and a payment gives 1. BANKACCREF and BNACCREF
                // both take BANKACC_REF, and MODULENR, TRCODE and TYPE are fixed values.
                ATTACHMENT_BANK.items = new List<AtachmentBankItems>();
                AtachmentBankItems at = new AtachmentBankItems();
                at.BANKACCREF = eklenecekKayit.BANKACC_REF ?? 0;
                at.BNACCREF = eklenecekKayit.BANKACC_REF ?? 0;
                at.BANKREF = eklenecekKayit.BANK_REF ?? 0;
                at.DEBIT = SD_TRANSACTION.AMOUNT;
                at.TC_AMOUNT = SD_TRANSACTION.TC_AMOUNT;
                at.MODULENR = 10;
                at.TRCODE = 1;
                at.TYPE = 1;
                at.SIGN = SD_TRANSACTION.SIGN == 1 ? (short)0 : (short)1;
                at.DESCRIPTION = eklenecekKayit.DESCR;
                at.DOC_NUMBER = eklenecekKayit.FICHE_NO;
                ATTACHMENT_BANK.items.Add(at);

                SD_TRANSACTION.ATTACHMENT_BANK = ATTACHMENT_BANK;
                // The ARP attachment is sent exactly as constructed, without any items added.
                SD_TRANSACTION.ATTACHMENT_ARP = ATTACHMENT_ARP;

                SD_TRANSACTION.DEPARTMENT = eklenecekKayit.DEPARTMENT ?? 0;
                SD_TRANSACTION.SALESMANREF = (int)eklenecekKayit.SALESMAN_REF;

                SD_TRANSACTION.AUXIL_CODE = ekBilgi.SPECODE;
                SD_TRANSACTION.AUTH_CODE = ekBilgi.CYPHCODE;

                string postData = Newtonsoft.Json.JsonConvert.SerializeObject(SD_TRANSACTION, Newtonsoft.Json.Formatting.Indented);
                RestSonuc sonucRest = new RestSonuc();

                // Posting and result handling match the cash variant: 1 on success, 0 with SonucEx
                // and restHatasiYaz on failure.
                sonucRest = Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/safeDepositSlips", postData,"");
                if (sonucRest.Sonuc == 1)
                {
                    sonuc.Sonuc = 1;
                    sonuc.SonucJSON = eklenecekKayit.PK_ID;
                }
                else
                {
                    sonuc.Sonuc = 0;
                    sonuc.SonucJSON = eklenecekKayit.PK_ID;
                    sonuc.SonucEx = sonucRest.SonucObject;
                    restHatasiYaz(sonucRest);
                }
            }
            else
            {
                sonuc.Sonuc = 2;
                sonuc.SonucJSON = eklenecekKayit.PK_ID;
            }
            return sonuc;
        }
    }
}
