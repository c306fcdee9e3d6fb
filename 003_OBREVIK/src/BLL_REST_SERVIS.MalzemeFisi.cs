/*
 * Turns order fiches and their detail lines into item-slip JSON, posts each one to the REST
 * service's itemSlips endpoint, and returns the PK_IDs of the fiches the service accepted. Header
 * fields come from the fiche and from the source and destination warehouse records, and each
 * detail becomes a numbered line with a compounded discount. For type 25 slips, the response body
 * links demand lines to the created lines. On success, lines with SPECODE "TUP" are recorded and
 * demand fiches are settled. A failed post is logged and the loop moves on to the next fiche.
 */
using static MELVEREX.BaseRepository;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using static MELVEREX.Entities.RestServisMalzemeFisiEntity;
using MELVEREX.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// hizliUretimId is passed on as QPRODFCREF, or 0 when null. hedefDepo is the destination
        /// for every fiche. kaynakDepo is used only for fiches whose SOURCEINDEX is null.
        /// </summary>
        public List<int> MalzemeFisiKaydet(List<_ORDERFICHE_WITH_DETAILS> fisVeDetaylari, short grpCode, short kaynakDepo, short hedefDepo, int? hizliUretimId = null)
        {
            List<int> idler = new List<int>();
            // kaynakDepo is overwritten for each fiche. Keeping the caller's value here stops a
            // fiche with a null SOURCEINDEX from inheriting the previous fiche's source.
            short varsayilanKaynak = kaynakDepo;

            foreach (_ORDERFICHE_WITH_DETAILS detay in fisVeDetaylari)
            {
                MalzemeFisi mf = new MalzemeFisi();
                mf.TRANSACTIONS = new TRANSACTIONS();
                mf.TRANSACTIONS.items = new List<Item>();

                LS_Siparis fis = detay.ORDER_FICHE;

                // The fallback number is the first 16 hex characters of a new GUID. It is replaced
                // only when FICHENO has more than one character, so a one-character number is
                // discarded.
                string no = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16);
                if ((fis.FICHENO ?? "").Length > 1)
                    no = fis.FICHENO;

                kaynakDepo = detay.ORDER_FICHE.SOURCEINDEX ?? varsayilanKaynak;

                L_CAPIWHOUSE kaynakD = depoGetir(kaynakDepo);
                L_CAPIWHOUSE hedefD = depoGetir(hedefDepo);

                // TRCODE must be set. Calling .Value on a null TRCODE throws and stops the whole
                // batch.
                mf.TYPE = (int)detay.ORDER_FICHE.TRCODE.Value;
                mf.NUMBER = no;
                // Formatting to a short date string and parsing it back drops the time part. Both
                // steps use the current culture. The current moment stands in when DATE_ is null.
                mf.DATE = DateTime.Parse((fis.DATE_ ?? DateTime.Now).ToShortDateString());
                mf.DOC_DATE = DateTime.Parse((fis.DATE_ ?? DateTime.Now).ToShortDateString());
                mf.DOC_TIME = Ortak.ZamanGetir(fis.DATE_ ?? DateTime.Now);
                mf.TIME = Ortak.ZamanGetir(fis.DATE_ ?? DateTime.Now);
                mf.DOC_NUMBER = fis.DOCODE == null ? "" : fis.DOCODE;
                mf.AUXIL_CODE = "M320";
                mf.SOURCE_WH = kaynakDepo;
                mf.SOURCE_COST_GRP = kaynakD.COSTGRP == null ? null : (int?)kaynakD.COSTGRP;
                mf.SOURCE_DIVISION_NR = kaynakD.DIVISNR == null ? null : (int?)kaynakD.DIVISNR;
                mf.SOURCE_FACTORY_NR = kaynakD.FACTNR == null ? null : (int?)kaynakD.FACTNR;

                mf.DEST_WH = hedefDepo;
                mf.DEST_COST_GRP = hedefD.COSTGRP == null ? null : (int?)hedefD.COSTGRP;
                mf.DEST_DIVISION_NR = hedefD.DIVISNR == null ? null : (int?)hedefD.DIVISNR;
                mf.DEST_FACTORY = hedefD.FACTNR == null ? null : (int?)hedefD.FACTNR;

                mf.ADD_DISCOUNTS = fis.ADDDISCOUNTS;
                mf.TOTAL_DISCOUNTS = fis.TOTALDISCOUNTS;
                mf.TOTAL_DISCOUNTED = fis.TOTALDISCOUNTED;
                mf.TOTAL_VAT = fis.TOTALVAT;
                mf.TOTAL_GROSS = fis.GROSSTOTAL;
                mf.TOTAL_NET = fis.NETTOTAL;
                mf.FOOTNOTE1 = fis.GENEXP1;
                mf.FOOTNOTE2 = fis.GENEXP2;
                mf.FOOTNOTE3 = fis.GENEXP3;
                mf.FOOTNOTE4 = fis.GENEXP4;
                // With a fixed rate of 1, RC_NET is just the net total. TC_NET below falls back to
                // the same net total when TRNET is null.
                mf.RC_RATE = 1;
                mf.RC_NET = fis.NETTOTAL;
                mf.QPRODFCREF = hizliUretimId ?? 0;
                mf.TC_CURR = fis.TRCURR ?? 0;
                mf.TC_RATE = fis.TRRATE ?? 0;
                mf.TC_NET = fis.TRNET ?? fis.NETTOTAL;
                mf.CURRSEL_TOTALS = 2;
                mf.CLIENTREF = fis.CLIENTREF ?? 0;
                mf.CREATED_BY = fis.CAPIBLOCK_CREATEDBY ?? 1;

                // The counter is incremented before use, so lines are numbered from 1 in detail
                // order.
                int siraNo = 0;
                foreach (LS_SiparisDetay ODetail in detay.ORDER_DETAILS)
                {
                    siraNo++;
                    Item item = new Item();
                    item.LINE_TYPE = 0;
                    item.TYPE = (int)detay.ORDER_FICHE.TRCODE.Value;
                    item.DATE = DateTime.Parse((detay.ORDER_FICHE.DATE_ ?? DateTime.Now).ToShortDateString());
                    item.TIME = Ortak.ZamanGetir(detay.ORDER_FICHE.DATE_ ?? DateTime.Now);
                    item.SOURCEINDEX = kaynakDepo;
                    item.DESTINDEX = hedefDepo;
                    item.LINE_NUMBER = siraNo;
                    item.CLIENTREF = 0;
                    item.VAT_INCLUDED = 0;
                    item.VAT_PERC = ODetail.VAT.Value;
                    item.QUANTITY = ODetail.AMOUNT ?? 0;
                    item.PRICE = ODetail.PRICE ?? 0;
                    // The three discounts apply in sequence, each to what the previous one left.
                    // For example, 10, 20 and 5 give 90, then 72, then 68.4 remaining, so
                    // DISCOUNT_PERC is 31.6 rather than 35.
                    double kalan1 = 100 - 100 * ((ODetail.DISCOUNT1 ?? 0) / 100);
                    double kalan2 = kalan1 - kalan1 * ((ODetail.DISCOUNT2 ?? 0) / 100);
                    double kalan3 = kalan2 - kalan2 * ((ODetail.DISCOUNT3 ?? 0) / 100);
                    double iskonto = 100 - kalan3;
                    item.DISCOUNT_PERC = iskonto;
                    item.ITEM_REFERENCE = ODetail.STOCKREF.Value;
                    // The unit code is looked up by UOMREF for every line. It is null when no unit
                    // set row matches.
                    item.UNIT_CODE = new BLL_UNITSET_L().GetAll(a => a.LOGICALREF == ODetail.UOMREF.Value).Select(a => a.CODE).FirstOrDefault();

                    item.UOMREF = ODetail.UOMREF.Value;
                    item.USREF = ODetail.USREF.Value;

                    item.UNIT_CONV1 = ODetail.UINFO1;
                    item.UNIT_CONV2 = ODetail.UINFO2;
                    item.UNIT_CONV3 = ODetail.UINFO3;
                    item.UNIT_CONV4 = ODetail.UINFO4;
                    item.UNIT_CONV5 = ODetail.UINFO5;
                    item.UNIT_CONV6 = ODetail.UINFO6;
                    item.UNIT_CONV7 = ODetail.UINFO7;
                    item.UNIT_CONV8 = ODetail.UINFO8;

                    // For TRCODE 7, prices are sent as VAT-inclusive, overriding the 0 set above.
                    if (detay.ORDER_FICHE.TRCODE == 7)
                        item.VAT_INCLUDED = 1;
                    item.TC_RATE = ODetail.TRRATE ?? 0;
                    item.TC_CURR = ODetail.TRCURR == null ? (double?)0 : (double?)ODetail.TRCURR;
                    item.DESCRIPTION = ODetail.LINEEXP;
                    item.GROSS_U_INFO1 = ODetail.GROSSUINFO1 == null ? (double?)0 : ODetail.GROSSUINFO1;
                    item.GROSS_U_INFO2 = ODetail.GROSSUINFO2 == null ? (double?)0 : ODetail.GROSSUINFO2;
                    item.SALESMANREF = ODetail.SALESMANREF == null ? 0 : ODetail.SALESMANREF.Value;
                    item.ADD_TAX_CONV_FACT = ODetail.ADDTAXCONVFACT ?? 0;
                    item.ADD_TAX_RATE = ODetail.ADDTAXRATE ?? 0;
                    item.VARIANTREF = ODetail.VARIANTREF == null ? 0 : ODetail.VARIANTREF.Value;
                    item.DEMPEGGED_AMNT = ODetail.DEMPEGGEDAMNT ?? 0;
                    mf.TRANSACTIONS.items.Add(item);
                }

                string jsonData = JsonConvert.SerializeObject(mf, Newtonsoft.Json.Formatting.Indented);
                var sonuc = new RestSonuc();
                sonuc = Ortak.HttpPost(sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/itemSlips", jsonData, "");

                // The service's reply is parsed for INTERNAL_REFERENCE values before the success
                // check. Any exception while parsing or linking is caught and ignored, so the
                // remaining fiches are still processed.
                if (mf.TYPE == 25)
                {
                    try
                    {
                        MalzemeFisi mfs = JsonConvert.DeserializeObject<MalzemeFisi>(sonuc.SonucMesaji);

                        foreach (LS_SiparisDetay od in detay.ORDER_DETAILS)
                        {
                            if ((od.DEMAND_LINE_REF ?? 0) > 0)
                            {
                                // Lines are matched on stock, unit and variant, with a null
                                // variant treated as 0. When two details share all three, both
                                // link to the first created line.
                                Item it = mfs.TRANSACTIONS.items.Where(a => a.ITEM_REFERENCE == od.STOCKREF && a.UOMREF == od.UOMREF && a.VARIANTREF == (od.VARIANTREF ?? 0)).FirstOrDefault();
                                if (it != null)
                                {
                                    // The JSON round trip copies same-named properties from the
                                    // detail into a stock-line model. Its LOGICALREF is then
                                    // pointed at the line the service created.
                                    LG_001_01_STLINE model = JsonConvert.DeserializeObject<LG_001_01_STLINE>(JsonConvert.SerializeObject(od));
                                    model.LOGICALREF = it.INTERNAL_REFERENCE;
                                    new BLL_DEMANDPEGGING().Ekle(od.DEMAND_LINE_REF ?? 0, 2, model);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                }

                // Only a result code of 1 counts as success. Only then is the fiche's PK_ID
                // returned and the follow-up steps run.
                if (sonuc.Sonuc == 1)
                {
                    idler.Add(detay.ORDER_FICHE.PK_ID);

                    if ((int?)detay.ORDER_FICHE.TRCODE == 25)
                    {
                        // Each TUP line with LINETYPE 0 gets its own lifecycle entry. The entry is
                        // built on a fresh stock line with zero net and this fiche's source and
                        // destination warehouses, and the full TUP list is passed along each time.
                        var tupUrunleri = detay.ORDER_DETAILS.Where(a => a.SPECODE == "TUP" && a.LINETYPE == 0).ToList();
                        foreach (LS_SiparisDetay od in tupUrunleri)
                        {
                            LG_001_01_STLINE sl = new LG_001_01_STLINE();
                            sl.LINENET = 0;
                            sl.DESTINDEX = hedefDepo;
                            sl.SOURCEINDEX = kaynakDepo;

                            new BLL_STLINE().TupYasamDongusuEkle(od, tupUrunleri, sl, 0, 25, -1, 3);
                        }
                    }
                    // Runs for every accepted fiche, whatever its type, over all of its detail
                    // lines.
                    new BLL_STFICHE().TalepFisiKarsila(detay.ORDER_DETAILS);
                }
                else
                {
                    // The error is logged, and the fiche's PK_ID is left out of the result.
                    restHatasiYaz(sonuc);
                }
            }

            // Accepted PK_IDs come back in input order. The list is empty when the input is empty
            // or no post succeeds.
            return idler;
        }
    }
}
