/*
 * Turns stock slip data into item-slip JSON and posts it to the configured REST service at
 * /api/v1/itemSlips. MalzemeFisiKaydet maps existing slips and their lines one slip at a time,
 * posting each one and collecting the source references of the slips the service accepts. Failed
 * responses are passed to restHatasiYaz, which appends them as JSON to a daily file on disk.
 * UretimFisiOlustur builds a single slip from recipe lines, with every warehouse field set to one
 * warehouse and prices zeroed, and returns the service result to the caller. depoGetir keeps a
 * per-instance cache of the firm's warehouses, loaded on its first call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using System.Linq;
using static MELVEREX.Entities.RestServisMalzemeFisiEntity;
using System.IO;
using System.Net.Http;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using MELVEREX;
using MELVEREX.Entities.Objects;
using MELVEREX.Entities;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using MELVEREX.Model;
namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Warehouse cache for depoGetir. It stays null until the first lookup, then holds the
        /// firm's warehouses for the life of this instance.
        /// </summary>
        List<MELVEREX.Model.L_CAPIWHOUSE> depoListesi;

        /// <summary>
        /// Posts each slip separately, so one slip being rejected does not stop the slips after it.
        /// The returned list holds the LOGICALREF of every accepted input slip in input order, and
        /// is empty for empty input.
        /// </summary>
        public List<int> MalzemeFisiKaydet(List<_STFICHE_WTIH_DETAILS> fisVeDetaylari)
        {
            List<int> malzemeFisiIDleri = new List<int>();
            foreach (_STFICHE_WTIH_DETAILS item in fisVeDetaylari)
            {
                var fis = item.STFICHE;
                var fisFinal = new MELVEREX.Entities.RestServisMalzemeFisiEntity.MalzemeFisi();
                fisFinal.TRANSACTIONS = new TRANSACTIONS();
                fisFinal.TRANSACTIONS.items = new List<Item>();
                // TRCODE must have a value; calling .Value on a null nullable throws, and nothing
                // in this method catches it, so the remaining slips would not be posted.
                fisFinal.TYPE = (int)fis.TRCODE.Value;
                fisFinal.NUMBER = "~";
                // Formatting to a short date and parsing it back drops the time of day. A slip
                // dated 14:35 on some day becomes midnight of that day, and the current day is
                // used when DATE_ is null.
                fisFinal.DATE = !fis.DATE_.HasValue ? DateTime.Parse(DateTime.Now.ToShortDateString()) : DateTime.Parse(fis.DATE_.Value.ToShortDateString());
                fisFinal.DOC_DATE = !fis.DATE_.HasValue ? DateTime.Parse(DateTime.Now.ToShortDateString()) : DateTime.Parse(fis.DATE_.Value.ToShortDateString());
                // The time fields receive the full timestamp, including hours and minutes, unlike
                // the date fields above.
                fisFinal.DOC_TIME = Ortak.ZamanGetir(!fis.DATE_.HasValue ? DateTime.Now : fis.DATE_.Value);
                fisFinal.TIME = Ortak.ZamanGetir(!fis.DATE_.HasValue ? DateTime.Now : fis.DATE_.Value);
                fisFinal.DOC_NUMBER = fis.DOCODE == null ? "" : fis.DOCODE;
                fisFinal.AUXIL_CODE = "M320";
                // Missing source warehouse, cost group or branch values are sent as 0.
                fisFinal.SOURCE_WH = fis.SOURCEINDEX.HasValue ? fis.SOURCEINDEX.Value : 0;
                fisFinal.SOURCE_COST_GRP = fis.SOURCECOSTGRP.HasValue ? fis.SOURCECOSTGRP.Value : 0;
                fisFinal.SOURCE_DIVISION_NR = fis.BRANCH.HasValue ? fis.BRANCH.Value : 0;
                // Destination fields are written only when DESTINDEX is present; otherwise they
                // keep whatever default MalzemeFisi gives them.
                if (fis.DESTINDEX.HasValue)
                {
                    fisFinal.DEST_WH = (int)fis.DESTINDEX.Value;
                    fisFinal.DEST_COST_GRP = fis.DESTCOSTGRP.HasValue ? fis.DESTCOSTGRP.Value : 0;
                }
                fisFinal.ADD_DISCOUNTS = fis.ADDDISCOUNTS;
                fisFinal.TOTAL_DISCOUNTS = fis.TOTALDISCOUNTS;
                fisFinal.TOTAL_DISCOUNTED = fis.TOTALDISCOUNTED;
                fisFinal.TOTAL_VAT = fis.TOTALVAT;
                fisFinal.TOTAL_GROSS = fis.GROSSTOTAL;
                fisFinal.TOTAL_NET = fis.NETTOTAL;
                fisFinal.FOOTNOTE1 = fis.GENEXP1;
                fisFinal.FOOTNOTE2 = fis.GENEXP2;
                fisFinal.FOOTNOTE3 = fis.GENEXP3;
                fisFinal.FOOTNOTE4 = fis.GENEXP4;
                // The local-currency rate is fixed at 1, so RC_NET equals NETTOTAL. TC_NET falls
                // back to NETTOTAL when TRNET is null, while a missing rate or currency becomes 0.
                fisFinal.RC_RATE = 1;
                fisFinal.RC_NET = fis.NETTOTAL;
                fisFinal.TC_CURR = !fis.TRCURR.HasValue ? (short)0 : fis.TRCURR;
                fisFinal.TC_RATE = !fis.TRRATE.HasValue ? 0.0 : fis.TRRATE;
                fisFinal.TC_NET = !fis.TRNET.HasValue ? fis.NETTOTAL : fis.TRNET;
                fisFinal.CURRSEL_TOTALS = 2;

                // Line numbers restart for every slip and are 1-based, because siraNo is
                // incremented before it is assigned.
                short siraNo = 0;
                foreach (var detay in item.STLINE)
                {
                    // Each line carries its own source and destination warehouse, defaulting to 0
                    // independently of the header values.
                    short kaynakDepo = detay.SOURCEINDEX.HasValue ? detay.SOURCEINDEX.Value : short.Parse("0");
                    short hedefDepo = detay.DESTINDEX.HasValue ? detay.DESTINDEX.Value : short.Parse("0");
                    siraNo++;
                    //Malzemelerin Toplayalım
                    MELVEREX.Entities.RestServisMalzemeFisiEntity.Item stfiche = new Item();
                    stfiche.LINE_TYPE = 0;
                    stfiche.TYPE = (int)fis.TRCODE.Value;
                    stfiche.DATE = !fis.DATE_.HasValue ? DateTime.Parse(DateTime.Now.ToShortDateString()) : DateTime.Parse(fis.DATE_.Value.ToShortDateString());
                    stfiche.TIME = Ortak.ZamanGetir(!fis.DATE_.HasValue ? DateTime.Now : fis.DATE_.Value);
                    stfiche.SOURCEINDEX = kaynakDepo;
                    stfiche.DESTINDEX = hedefDepo;
                    stfiche.LINE_NUMBER = siraNo;
                    stfiche.CLIENTREF = 0;
                    stfiche.VAT_INCLUDED = 0;//KDV hariç ise
                    // VAT, STOCKREF, UOMREF and USREF are read with .Value, so each line must have
                    // them set or the whole call throws.
                    stfiche.VAT_PERC = detay.VAT.Value;
                    stfiche.QUANTITY = detay.AMOUNT.HasValue ? detay.AMOUNT.Value : 0;
                    stfiche.PRICE = detay.PRICE.HasValue ? detay.PRICE.Value : 0;
                    stfiche.DISCOUNT_PERC = 0;
                    stfiche.ITEM_REFERENCE = detay.STOCKREF.Value;
                    // Runs one unit-set query per line and takes the CODE of the first row whose
                    // LOGICALREF equals the line's UOMREF. UNIT_CODE is null when no row matches.
                    stfiche.UNIT_CODE = new BLL_UNITSET_L().GetAll(a => a.LOGICALREF == detay.UOMREF.Value).Select(a => a.CODE).FirstOrDefault();
                    stfiche.UOMREF = detay.UOMREF.Value;
                    stfiche.USREF = detay.USREF.Value;
                    stfiche.UNIT_CONV1 = detay.UINFO1;
                    stfiche.UNIT_CONV2 = detay.UINFO2;
                    stfiche.UNIT_CONV3 = detay.UINFO3;
                    stfiche.UNIT_CONV4 = detay.UINFO4;
                    stfiche.UNIT_CONV5 = detay.UINFO5;
                    stfiche.UNIT_CONV6 = detay.UINFO6;
                    stfiche.UNIT_CONV7 = detay.UINFO7;
                    stfiche.UNIT_CONV8 = detay.UINFO8;
                    // For TRCODE 7 this replaces the VAT_INCLUDED value of 0 set above with 1, so
                    // lines of that slip type are sent as VAT-inclusive.
                    if (fis.TRCODE == 7)
                    {
                        stfiche.VAT_INCLUDED = 1;//KDV dahil
                    }
                    stfiche.TC_RATE = !detay.TRRATE.HasValue ? 0.0 : detay.TRRATE;
                    stfiche.TC_CURR = !detay.TRCURR.HasValue ? (short)0 : detay.TRCURR;
                    stfiche.DESCRIPTION = detay.LINEEXP;
                    stfiche.GROSS_U_INFO1 = detay.GROSSUINFO1.HasValue ? detay.GROSSUINFO1 : 0;
                    stfiche.GROSS_U_INFO2 = detay.GROSSUINFO2.HasValue ? detay.GROSSUINFO2 : 0;
                    stfiche.SALESMANREF = detay.SALESMANREF.HasValue ? detay.SALESMANREF.Value : 0;
                    stfiche.ADD_TAX_CONV_FACT = !detay.ADDTAXCONVFACT.HasValue ? 0 : detay.ADDTAXCONVFACT;
                    stfiche.ADD_TAX_RATE = !detay.ADDTAXRATE.HasValue ? 0 : detay.ADDTAXRATE;
                    stfiche.VARIANTREF = detay.VARIANTREF.HasValue ? detay.VARIANTREF.Value : 0;
                    fisFinal.TRANSACTIONS.items.Add(stfiche);
                }

                // Serialized only after every line has been added, so the posted body contains the
                // complete slip.
                string gonder = JsonConvert.SerializeObject(fisFinal, Formatting.Indented);
                RestSonuc apiResult = new RestSonuc();
                apiResult = Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/itemSlips", gonder, "");
                // Only Sonuc == 1 counts as success. The ID recorded is the source slip's
                // LOGICALREF, not anything returned by the service.
                if (apiResult.Sonuc == 1)
                {
                    //Eklenen fişlerinin ID'sini listeye koyalım
                    malzemeFisiIDleri.Add(item.STFICHE.LOGICALREF);
                }
                else
                {
                    // Writes the failed response to the error log, and the loop then continues
                    // with the next slip.
                    restHatasiYaz(apiResult);
                }
            }
            return malzemeFisiIDleri;
        }

        /// <summary>
        /// Unlike MalzemeFisiKaydet, this method catches every exception and returns a RestSonuc
        /// instead of throwing.
        /// </summary>
        public RestSonuc UretimFisiOlustur(List<MELVEREX.Model.VW_001_BOM_LINE> receteDetaylari, short trCode, short kaynakDepo, DateTime tarih, string fisNo, int? hizliUretimId = null)
        {
            try
            {
                List<int> malzemeFisiIDleri = new List<int>();
                var fisFinal = new MELVEREX.Entities.RestServisMalzemeFisiEntity.MalzemeFisi();
                fisFinal.DATE = tarih;
                fisFinal.TRANSACTIONS = new TRANSACTIONS();
                fisFinal.TRANSACTIONS.items = new List<Item>();
                fisFinal.TYPE = (int)trCode;
                // The GUID without dashes is 32 hex characters, so this default number is always
                // exactly 16 characters long.
                fisFinal.NUMBER = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
                if (!String.IsNullOrEmpty(fisNo))
                {
                    fisFinal.NUMBER = fisNo;
                }
                // Only a caller-supplied fisNo can exceed 16 characters. An 18-character fisNo is
                // cut to its first 16 characters, while one of 16 or fewer is kept as is.
                if (fisFinal.NUMBER.Length > 16)
                {
                    fisFinal.NUMBER = fisNo.Substring(0, 16);
                }
                // Strips the time from tarih; DOC_TIME and TIME are then derived from that
                // midnight value.
                fisFinal.DATE = DateTime.Parse(fisFinal.DATE.ToShortDateString());
                fisFinal.DOC_DATE = DateTime.Parse(fisFinal.DATE.ToShortDateString());
                fisFinal.DOC_TIME = Ortak.ZamanGetir(fisFinal.DATE);
                fisFinal.TIME = Ortak.ZamanGetir(fisFinal.DATE);
                fisFinal.DOC_NUMBER = "";
                fisFinal.AUXIL_CODE = "";
                // One warehouse number fills every source and destination index, cost group and
                // workstation reference, so the slip moves stock within that single warehouse.
                fisFinal.SOURCEINDEX = (int)kaynakDepo;
                fisFinal.SOURCECOSTGRP = (int)kaynakDepo;
                fisFinal.DESTINDEX = (int)kaynakDepo;
                fisFinal.DESTCOSTGRP = (int)kaynakDepo;
                fisFinal.DEST_WH = (int)kaynakDepo;
                fisFinal.DESTWSREF = (int)kaynakDepo;
                fisFinal.SOURCE_WH = (int)kaynakDepo;
                fisFinal.SOURCEWSREF = (int)kaynakDepo;
                fisFinal.SOURCE_COST_GRP = (int)kaynakDepo;
                fisFinal.DEST_COST_GRP = (int)kaynakDepo;
                // Totals and footnotes are sent as zero or empty, matching the zero prices on the
                // lines.
                fisFinal.ADD_DISCOUNTS = 0;
                fisFinal.TOTAL_DISCOUNTS = 0;
                fisFinal.TOTAL_DISCOUNTED = 0;
                fisFinal.TOTAL_VAT = 0;
                fisFinal.TOTAL_GROSS = 0;
                fisFinal.TOTAL_NET = 0;
                fisFinal.FOOTNOTE1 = "";
                fisFinal.FOOTNOTE2 = "";
                fisFinal.FOOTNOTE3 = "";
                fisFinal.FOOTNOTE4 = "";
                fisFinal.RC_RATE = 1;
                fisFinal.RC_NET = 0;

                // With no hizliUretimId, QPRODFCREF is sent as 0.
                fisFinal.QPRODFCREF = !hizliUretimId.HasValue ? 0 : hizliUretimId;
                fisFinal.TC_CURR = 0;
                fisFinal.TC_RATE = 0;
                fisFinal.TC_NET = 0;
                fisFinal.CURRSEL_TOTALS = 2;
                fisFinal.CLIENTREF = 0;
                short siraNo = 0;
                foreach (var detay in receteDetaylari)
                {
                    siraNo++;
                    //Malzemelerin Toplayalım
                    MELVEREX.Entities.RestServisMalzemeFisiEntity.Item stfiche = new Item();
                    stfiche.LINE_TYPE = 0;
                    stfiche.TYPE = (int)trCode;
                    // Line dates use the current day rather than tarih, so they match the header
                    // only when tarih is today.
                    stfiche.DATE = DateTime.Parse(DateTime.Now.ToShortDateString());
                    stfiche.TIME = Ortak.ZamanGetir(stfiche.DATE);
                    stfiche.SOURCEINDEX = (int)kaynakDepo;
                    stfiche.SOURCECOSTGRP = (int)kaynakDepo;
                    stfiche.DESTINDEX = (int)kaynakDepo;
                    stfiche.DESTCOSTGRP = (int)kaynakDepo;
                    stfiche.LINE_NUMBER = siraNo;
                    stfiche.CLIENTREF = 0;
                    stfiche.VAT_INCLUDED = 0;//KDV hariç ise
                    stfiche.VAT_PERC = 0;
                    // A recipe line without AMOUNT is sent with quantity 0. ITEMREF, UOMREF and
                    // USREF are read with .Value and must be set.
                    stfiche.QUANTITY = detay.AMOUNT.HasValue ? detay.AMOUNT.Value : 0;
                    stfiche.PRICE = 0;
                    stfiche.ITEM_REFERENCE = detay.ITEMREF.Value;
                    // Uses the same per-line unit-code lookup as MalzemeFisiKaydet, yielding null
                    // when no unit row matches.
                    stfiche.UNIT_CODE = new BLL_UNITSET_L().GetAll(a => a.LOGICALREF == detay.UOMREF.Value).Select(a => a.CODE).FirstOrDefault();
                    stfiche.UOMREF = detay.UOMREF.Value;
                    stfiche.USREF = detay.USREF.Value;
                    stfiche.UNIT_CONV1 = detay.UINFO1;
                    stfiche.UNIT_CONV2 = detay.UINFO2;
                    stfiche.UNIT_CONV3 = detay.UINFO3;
                    stfiche.UNIT_CONV4 = detay.UINFO4;
                    stfiche.UNIT_CONV5 = detay.UINFO5;
                    stfiche.UNIT_CONV6 = detay.UINFO6;
                    stfiche.UNIT_CONV7 = detay.UINFO7;
                    stfiche.UNIT_CONV8 = detay.UINFO8;
                    stfiche.TC_RATE = 0;
                    stfiche.TC_CURR = 0;
                    stfiche.DESCRIPTION = "";
                    stfiche.GROSS_U_INFO1 = detay.GROSSUINFO1.HasValue ? detay.GROSSUINFO1 : 0;
                    stfiche.GROSS_U_INFO2 = detay.GROSSUINFO2.HasValue ? detay.GROSSUINFO2 : 0;
                    stfiche.VARIANTREF = !detay.VARIANTREF.HasValue ? 0 : detay.VARIANTREF.Value;
                    fisFinal.TRANSACTIONS.items.Add(stfiche);
                }

                string gonder = JsonConvert.SerializeObject(fisFinal, Formatting.Indented);
                RestSonuc apiResult = new RestSonuc();
                // Returns the HTTP result directly; failures are not logged here, so the caller
                // has to check Sonuc.
                return Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/itemSlips", gonder, "");
            }
            catch (Exception ex)
            {
                // Any exception while building or posting the slip is reduced to Sonuc 99, and the
                // exception details are not kept.
                return new RestSonuc { Sonuc = 99 };
            }
        }
        /// <summary>
        /// Returns the first cached warehouse whose NR equals depoNr, or null when none matches.
        /// </summary>
        public MELVEREX.Model.L_CAPIWHOUSE depoGetir(short depoNr)
        {
            if (depoListesi == null)
            {
                // FirmaNo has to be numeric, or int.Parse throws. The list is loaded once per
                // instance and is not refreshed afterwards.
                int firmId = int.Parse(BaseRepository.firmaConfig.FirmaNo);
                depoListesi = new BLL_L_CAPIWHOUSE().GetAll(a => a.FIRMNR == firmId).ToList();
            }
            return depoListesi.Where(a => a.NR == depoNr).FirstOrDefault();
        }
        /// <summary>
        /// Accepts any object; it is serialized with JsonConvert, so a RestSonuc or an exception
        /// can both be logged.
        /// </summary>
        public void restHatasiYaz(Object ex)
        {
            try
            {
                var mesaj = JsonConvert.SerializeObject(ex);
                var islemSonucuHata = new IslemSonucu();
                islemSonucuHata.Sonuc = 0;
                islemSonucuHata.SonucMesaji = mesaj;
                islemSonucuHata.SonucJSON = ex;
                ///JSON olarak da yazalım
                System.IO.DirectoryInfo dizin = new System.IO.DirectoryInfo("c:\\M320\\HataKodlari");
                // Creates the folder on first use so that opening the file below does not fail.
                if (!dizin.Exists)
                {
                    dizin.Create();
                }
                //JSON Şeklinde Kaydedelim
                string jsonFinal = JsonConvert.SerializeObject(ex, Formatting.Indented);
                // Append mode gives one file per short-date string, and each call adds its JSON
                // directly after the previous entry with no separator.
                StreamWriter jsonWriter = new StreamWriter(new FileStream("c:\\M320\\HataKodlari\\ExRest_" + DateTime.Now.ToShortDateString() + ".JSON", FileMode.Append, FileAccess.Write));
                jsonWriter.Write(jsonFinal);
                jsonWriter.Close();
            }
            catch (Exception exe) { }
        }
    }
}
