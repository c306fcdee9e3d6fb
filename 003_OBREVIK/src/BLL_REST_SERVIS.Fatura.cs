/*
 * Turns a batch of order slips with their detail lines into invoice documents and posts each one
 * as JSON to a REST service, recording what happened to each order. FaturaKaydet first loads the
 * stored invoices whose FICHENO matches any incoming order number. An order that already has an
 * invoice with the same number and TRCODE is recorded as existing and skipped. For each remaining
 * order that has detail lines, it builds a RestServisBelgeEntity header from the order and the
 * company settings, turns each detail line into an Item followed by separate discount items, and
 * picks the sales or purchase endpoint by TRCODE. After a successful post, lines with SPECODE
 * "TUP" get lifecycle records through BLL_STLINE, and the static settings in
 * MELVEREX.BaseRepository are read throughout.
 */
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using OBREVIK.RestServis;
using NReco.PdfGenerator;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Each order with at least one detail line ends up in exactly one of three PK_ID lists:
        /// added, failed or already existing. Orders with no detail lines appear in none of them. A
        /// null input list throws at the first Select.
        /// </summary>
        public BelgeKayitSonuc FaturaKaydet(List<_ORDERFICHE_WITH_DETAILS> siparisVeDetaylari)
        {
            // Holds each RestSonuc in the order the posts were made, including failed ones; it is
            // attached to the result at the end.
            List<RestSonuc> response = new List<RestSonuc>();

            BelgeKayitSonuc sonuc = new BelgeKayitSonuc();
            // The lists are created up front so callers can read them even when no order gets
            // processed.
            sonuc.EklenemeyenKayitlar = new List<int>();
            sonuc.EklenenKayitlar= new List<int>();
            sonuc.VarOlanKayıtlar= new List<int>();

            // Collects all order numbers so existing invoices are fetched with one query instead
            // of one lookup per order; the cast to LG_001_01_ORFICHE throws if a fiche has another
            // runtime type.
            List<string> eklenecekSiparisFisNumaralari = siparisVeDetaylari.Select(a => ((LG_001_01_ORFICHE)a.ORDER_FICHE).FICHENO).ToList();
            // This query matches only on FICHENO; TRCODE is compared later in memory against this
            // list.
            List<LG_001_01_INVOICE> varOlanFisler = new BLL_INVOICE().GetAll(a => eklenecekSiparisFisNumaralari.Contains(a.FICHENO)).ToList();

            foreach (_ORDERFICHE_WITH_DETAILS siparisVeDetay in siparisVeDetaylari)
            {
                // Orders with an empty detail list are skipped without being added to any result
                // list.
                if (siparisVeDetay.ORDER_DETAILS.Count > 0)
                {
                    LS_Siparis siparis = siparisVeDetay.ORDER_FICHE;

                    // Both FICHENO and TRCODE must match, so an invoice with the same number but a
                    // different TRCODE does not block the order.
                    if (varOlanFisler.Where(a => a.FICHENO == ((LG_001_01_ORFICHE)siparis).FICHENO && a.TRCODE == ((LG_001_01_ORFICHE)siparis).TRCODE).ToList().Count < 1)
                    {
                        // Distinct drops repeated detail entries according to the type's equality,
                        // so a repeated entry produces one item and one lifecycle record.
                        List<LS_SiparisDetay> detaylar = siparisVeDetay.ORDER_DETAILS.Distinct().ToList();

                        // The order date drives both DATE and DOC_DATE; the current time is used
                        // only when the order has no date.
                        DateTime now = ((LG_001_01_ORFICHE)siparis).DATE_ ?? DateTime.Now;

                        int sn = now.Second;
                        int mn = now.Minute;
                        // Packs the time as hour*2^24 + minute*2^16 + second*2^8 with the low byte
                        // left zero, e.g. 14:05:30 gives 234881024 + 327680 + 7680 = 235216384.
                        int time = now.Hour * 65536 * 256 + mn * 65536 + sn * 256;

                        // A null TRCODE defaults to 8 here; this value sets rst.TYPE and the line
                        // return-cost rule, but the endpoint choice below reads the raw TRCODE.
                        short trCode = ((LG_001_01_ORFICHE)siparis).TRCODE ?? Int16.Parse("8");

                        RestServisBelgeEntity rst = new RestServisBelgeEntity();
                        rst.TRANSACTIONS = new TRANSACTIONS();
                        rst.NUMBER = ((LG_001_01_ORFICHE)siparis).FICHENO;
                        rst.DATE = now;
                        rst.TIME = time;
                        rst.AUTH_CODE = siparisVeDetay.ORDER_FICHE.CYPHCODE;
                        rst.DOC_DATE = now;
                        rst.SHIPPING_AGENT = ((LG_001_01_ORFICHE)siparis).SHPAGNCOD;
                        rst.SHIPMENT_TYPE = ((LG_001_01_ORFICHE)siparis).SHPTYPCOD;
                        rst.AUXIL_CODE = ((LG_001_01_ORFICHE)siparis).SPECODE;
                        rst.EINSTEAD_OF_DISPATCH = 1;
                        rst.EARCHIVEDETR_INSTEADOFDESP =1;
                        rst.ARP_CODE = siparis.CLIENT_CODE;
                        rst.TRADING_GRP = ((LG_001_01_ORFICHE)siparis).TRADINGGRP ;

                        // E-invoice flags are sent only when the company accepts e-invoices and
                        // the order carries an ACCEPTEINV value: order flag 1 gives 1, otherwise 2
                        // if the company uses e-archive, else 0. In every other case both EINVOICE
                        // and the profile id are 0.
                        if (MELVEREX.BaseRepository.logoFirmaBilgileri.ACCEPTEINV == 1 && siparisVeDetay.ORDER_FICHE.ACCEPTEINV.HasValue)
                        {
                            if (siparisVeDetay.ORDER_FICHE.ACCEPTEINV == 1)
                            {
                                rst.EINVOICE = 1;
                            }
                            else if (MELVEREX.BaseRepository.logoFirmaBilgileri.USEEARCHIVE == 1)
                            {
                                rst.EINVOICE = 2;
                            }
                            else
                            {
                                rst.EINVOICE = 0;
                            }

                            rst.EINVOICE_PROFILEID = siparisVeDetay.ORDER_FICHE.PROFILEID == null ? 0 : siparisVeDetay.ORDER_FICHE.PROFILEID;
                        }
                        else
                        {
                            rst.EINVOICE = 0;
                            rst.EINVOICE_PROFILEID = 0;
                        }

                        rst.DOC_NUMBER = ((LG_001_01_ORFICHE)siparis).DOCODE;
                        // CLIENTREF must be set, since casting a null nullable to int throws
                        // InvalidOperationException; SALESMANREF below has the same requirement.
                        rst.CLIENTREF = ((int)((LG_001_01_ORFICHE)siparis).CLIENTREF);
                        rst.TYPE = trCode;

                        rst.SOURCE_WH = ((LG_001_01_ORFICHE)siparis).SOURCEINDEX ?? Int16.Parse("0");
                        // The cost group falls back to the source warehouse when the order has
                        // none; line items use the same fallback.
                        rst.SOURCE_COST_GRP = (((LG_001_01_ORFICHE)siparis).SOURCECOSTGRP == null ? rst.SOURCE_WH : ((LG_001_01_ORFICHE)siparis).SOURCECOSTGRP);
                        rst.DIVISION = ((LG_001_01_ORFICHE)siparis).BRANCH == null ? (short)0 : ((LG_001_01_ORFICHE)siparis).BRANCH;
                        rst.FACTORY = ((LG_001_01_ORFICHE)siparis).FACTORYNR == null ? (short)0 : ((LG_001_01_ORFICHE)siparis).FACTORYNR;
                        rst.PAYDEFREF = ((LG_001_01_ORFICHE)siparis).PAYDEFREF ?? 0;
                        // Defaults to 1 and is replaced by LINEEXCTYP a few steps below when that
                        // value is positive.
                        rst.CURRSEL_TOTALS = 1;
                        rst.SALESMANREF = (int)((LG_001_01_ORFICHE)siparis).SALESMANREF;
                        // Ship info is looked up only for a positive SHIPINFOREF; if no record is
                        // found, SHIPLOC_CODE stays unset.
                        if (((LG_001_01_ORFICHE)siparis).SHIPINFOREF.GetValueOrDefault() > 0)
                        {
                            int shipInfoRef = ((LG_001_01_ORFICHE)siparis).SHIPINFOREF.GetValueOrDefault();
                            LG_001_SHIPINFO shipInfo = new BLL_SHIPINFO().GetAll(a => a.LOGICALREF == shipInfoRef).FirstOrDefault();
                            if (shipInfo != null)
                            {
                                rst.SHIPLOC_CODE = shipInfo.CODE;
                            }
                        }

                        rst.CURRSEL_DETAILS = ((LG_001_01_ORFICHE)siparis).LINEEXCTYP;

                        if (((int?)((LG_001_01_ORFICHE)siparis).LINEEXCTYP).GetValueOrDefault() > int.Parse("0"))
                        {
                            rst.CURRSEL_TOTALS = ((LG_001_01_ORFICHE)siparis).LINEEXCTYP == null ? 0 : ((LG_001_01_ORFICHE)siparis).LINEEXCTYP;
                        }
                        // A null REPORTRATE also counts as "not 1" under lifted comparison, so the
                        // report net and a null rate are sent in that case.
                        if (((LG_001_01_ORFICHE)siparis).REPORTRATE != 1)
                        {
                            rst.RC_NET = ((LG_001_01_ORFICHE)siparis).REPORTNET ?? 0;
                            rst.RC_XRATE = ((LG_001_01_ORFICHE)siparis).REPORTRATE;
                        }

                        // Only line exchange type 2 copies the invoice currency and transaction
                        // rate to the header.
                        if (((int?)((LG_001_01_ORFICHE)siparis).LINEEXCTYP).GetValueOrDefault() == int.Parse("2"))
                        {
                            rst.CURR_INVOICE = ((LG_001_01_ORFICHE)siparis).TRCURR;
                            rst.TC_XRATE = ((LG_001_01_ORFICHE)siparis).TRRATE;
                        }

                        List<Item> itemList = new List<Item>();

                        foreach (LS_SiparisDetay detay in detaylar)
                        {
                            Item item = new Item();
                            // DISCOUNT1 of 100 or more on a line with SITEID 1 turns the line into
                            // TYPE 1, detail level 1, at a 100 percent rate. All other lines,
                            // including those with a null DISCOUNT1, start as TYPE 0.
                            if (detay.DISCOUNT1 >= 100)
                            {
                                if (((int?)((LG_001_01_ORFLINE)detay).SITEID).GetValueOrDefault() == int.Parse("1"))
                                {
                                    item.TYPE = 1;
                                    item.DETAIL_LEVEL = 1;
                                    item.DISCOUNT_RATE = 100.0;
                                }
                                else
                                {
                                    item.TYPE = 0;
                                }
                            }
                            else
                            {
                                item.TYPE = 0;
                            }


                            // A negative STOCKREF is a marker: the sign is flipped and TYPE
                            // becomes 4, overriding the type chosen above, e.g. -125 becomes
                            // STOCKREF 125 with TYPE 4. A null STOCKREF throws on the cast.
                            item.STOCKREF = (int)((LG_001_01_ORFLINE)detay).STOCKREF;
                            if (item.STOCKREF < 0)
                            {
                                item.STOCKREF = item.STOCKREF * -1;
                                item.TYPE = 4;
                            }
                            item.QUANTITY = ((LG_001_01_ORFLINE)detay).AMOUNT ?? 0.0;
                            item.PRICE = ((LG_001_01_ORFLINE)detay).PRICE ?? 0.0;
                            item.UNIT_CONV1 = ((LG_001_01_ORFLINE)detay).UINFO1 ?? 0.0;
                            item.UNIT_CONV2 = ((LG_001_01_ORFLINE)detay).UINFO2 ?? 0.0;
                            item.UNIT_CONV3 = ((LG_001_01_ORFLINE)detay).UINFO3 ?? 0.0;
                            item.UNIT_CONV4 = ((LG_001_01_ORFLINE)detay).UINFO4 ?? 0.0;
                            item.UNIT_CONV5 = ((LG_001_01_ORFLINE)detay).UINFO5 ?? 0.0;
                            item.UNIT_CONV6 = ((LG_001_01_ORFLINE)detay).UINFO6 ?? 0.0;
                            item.UNIT_CONV7 = ((LG_001_01_ORFLINE)detay).UINFO7 ?? 0.0;
                            item.UNIT_CONV8 = ((LG_001_01_ORFLINE)detay).UINFO8 ?? 0.0;
                            item.VAT_RATE = ((LG_001_01_ORFLINE)detay).VAT;

                            // Only a VAT of exactly 0 gets the exemption code from the settings,
                            // and an empty string is used when that setting is null.
                            if (((LG_001_01_ORFLINE)detay).VAT == 0.0)
                            {
                                item.VATEXCEPT_CODE = MELVEREX.BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.KDV_MUAFIYET_KODU ?? "";
                            }
                            item.UOMREF = (int)((LG_001_01_ORFLINE)detay).UOMREF;
                            item.USREF = (int)((LG_001_01_ORFLINE)detay).USREF;
                            // The default currency type is 1; the REPORTRATE branch below replaces
                            // it with the line's TRCURR.
                            item.EDT_CURR = 1;
                            item.TRANS_DESCRIPTION = ((LG_001_01_ORFLINE)detay).LINEEXP;
                            item.DESCRIPTION = ((LG_001_01_ORFLINE)detay).LINEEXP;
                            item.VAT_INCLUDED = ((LG_001_01_ORFLINE)detay).VATINC ?? Int16.Parse("0");
                            item.SOURCEINDEX = ((LG_001_01_ORFLINE)detay).SOURCEINDEX ?? Int16.Parse("0");
                            item.SOURCECOSTGRP = (((LG_001_01_ORFLINE)detay).SOURCECOSTGRP == null ? item.SOURCEINDEX : ((LG_001_01_ORFLINE)detay).SOURCECOSTGRP);
                            item.CMPG_LINE_REF = ((LG_001_01_ORFLINE)detay).CMPGLINEREF == null ? 0 : ((LG_001_01_ORFLINE)detay).CMPGLINEREF;

                            // A positive CAMPAIGNREFS1 adds one campaign entry holding the
                            // looked-up code, which is null if no campaign row matches.
                            if (((int?)((LG_001_01_ORFLINE)detay).CAMPAIGNREFS1).GetValueOrDefault() > int.Parse("0"))
                            {
                                string kampanyaKodu = new BLL_KAMPANYA().GetAll(a => a.LOGICALREF == detay.CAMPAIGNREFS1).Select(a => a.CODE).FirstOrDefault();
                                item.CAMPAIGN_INFOS = new kampanya();
                                item.CAMPAIGN_INFOS.items = new List<kampanyaItem>();
                                item.CAMPAIGN_INFOS.items.Add(new kampanyaItem() { CAMPCODE1 = kampanyaKodu });
                            }


                            // Only transaction types 2, 3 and 6 set RET_COST_TYPE to 1; all other
                            // types leave it unset.
                            switch (trCode)
                            {
                                case 3:
                                //satıs iadesi
                                case 6:
                                //devir irsaliyesi
                                case 2:
                                    //alıs iadesi
                                    item.RET_COST_TYPE = 1;
                                    break;
                            }

                            // When REPORTRATE is not 1, the line's TRCURR must have a value or
                            // .Value throws. RC_NET is PRICE divided by the rate, e.g. PRICE 100
                            // at rate 4 gives 25, which is also sent as EDT_PRICE. A null rate
                            // divides by 1.
                            if (((LG_001_01_ORFICHE)siparis).REPORTRATE != 1)
                            {
                                item.CURR_TRANSACTION = ((LG_001_01_ORFLINE)detay).TRCURR;
                                item.EDT_CURR = (int)((LG_001_01_ORFLINE)detay).TRCURR.Value;
                                item.RC_NET = item.PRICE / ((LG_001_01_ORFICHE)siparis).REPORTRATE.GetValueOrDefault(1);
                                item.RC_XRATE = ((LG_001_01_ORFICHE)siparis).REPORTRATE;
                                item.EDT_PRICE = item.RC_NET;
                            }

                            // TUP lines with line TRCODE 1, 7 or 8 and a price of zero or less are
                            // left off the invoice. Their discount items below are still appended,
                            // and they still take part in the lifecycle step. A null PRICE
                            // compares false, so the line is kept.
                            bool eklenebilir = true;

                            if (((LG_001_01_ORFLINE)detay).SPECODE == "TUP")
                            {
                                if (((int?)((LG_001_01_ORFLINE)detay).TRCODE).GetValueOrDefault() == 1 || ((int?)((LG_001_01_ORFLINE)detay).TRCODE).GetValueOrDefault() == 7 || ((int?)((LG_001_01_ORFLINE)detay).TRCODE).GetValueOrDefault() == 8)
                                {
                                    if (((LG_001_01_ORFLINE)detay).PRICE <= 0)
                                    {
                                        eklenebilir = false;
                                    }
                                }
                            }

                            if (eklenebilir)
                            {
                                itemList.Add(item);
                            }

                            // A DISCOUNT1 above 0 and up to 100 becomes a separate TYPE 2 item
                            // with its description, except on SITEID 1 lines. Those lines carry
                            // the 100 percent rate on the line itself when DISCOUNT1 is 100. A
                            // line with DISCOUNT1 100 and another SITEID stays TYPE 0 and gets a
                            // 100 percent discount item.
                            if (detay.DISCOUNT1 > 0 && detay.DISCOUNT1 <= 100)
                            {
                                if (((int?)((LG_001_01_ORFLINE)detay).SITEID).GetValueOrDefault() != int.Parse("1"))
                                {
                                    Item iDisc = new Item();
                                    iDisc.TYPE = 2;
                                    iDisc.DISCOUNT_RATE = detay.DISCOUNT1.Value;
                                    iDisc.DESCRIPTION = detay.DICTOUNT1DESCRIPTION;
                                    itemList.Add(iDisc);
                                }
                            }
                            // Discounts 2 to 6 each add a TYPE 2 item with no description, placed
                            // in list order right after the line they were read from.
                            if (detay.DISCOUNT2 > 0)
                            {
                                Item iDisc2 = new Item();
                                iDisc2.TYPE = 2;
                                iDisc2.DISCOUNT_RATE = detay.DISCOUNT2.Value;
                                itemList.Add(iDisc2);
                            }
                            if (detay.DISCOUNT3 > 0)
                            {
                                Item iDisc3 = new Item();
                                iDisc3.TYPE = 2;
                                iDisc3.DISCOUNT_RATE = detay.DISCOUNT3.Value;
                                itemList.Add(iDisc3);
                            }
                            if (detay.DISCOUNT4 > 0)
                            {
                                Item iDisc4 = new Item();
                                iDisc4.TYPE = 2;
                                iDisc4.DISCOUNT_RATE = detay.DISCOUNT4;
                                itemList.Add(iDisc4);
                            }
                            if (detay.DISCOUNT5 > 0)
                            {
                                Item iDisc5 = new Item();
                                iDisc5.TYPE = 2;
                                iDisc5.DISCOUNT_RATE = detay.DISCOUNT5;
                                itemList.Add(iDisc5);
                            }
                            if (detay.DISCOUNT6 > 0)
                            {
                                Item iDisc6 = new Item();
                                iDisc6.TYPE = 2;
                                iDisc6.DISCOUNT_RATE = detay.DISCOUNT6;
                                itemList.Add(iDisc6);
                            }
                        }

                        // The items array is built only after all detail lines are processed, so
                        // its order is line, then that line's discounts, repeated for each line.
                        rst.TRANSACTIONS.items = itemList.ToArray();
                        rst.DEPARTMENT = ((int)((LG_001_01_ORFICHE)siparis).DEPARTMENT.GetValueOrDefault());
                        rst.NOTES1 = ((LG_001_01_ORFICHE)siparis).GENEXP1;
                        rst.NOTES2 = ((LG_001_01_ORFICHE)siparis).GENEXP2;
                        rst.NOTES3 = ((LG_001_01_ORFICHE)siparis).GENEXP3;
                        rst.NOTES4 = ((LG_001_01_ORFICHE)siparis).GENEXP4;
                        // A non-empty GUID is sent in upper case; otherwise GUID is left unset.
                        if (!string.IsNullOrEmpty(((LG_001_01_ORFICHE)siparis).GUID))
                        {
                            rst.GUID = ((LG_001_01_ORFICHE)siparis).GUID.ToUpper();
                        }
                        // Other values of this setting leave the pre-save campaign flag untouched.
                        if (MELVEREX.BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.KAMPANYA_UYGULAMA_TURU == 3)
                        {
                            // SİPARİŞTE KAMPANYA SONUÇLARIYLA GELSİN
                            rst.DataObjectParameter.ApplyCampaignOnPreSave = true;
                        }


                        // The whole header, including the items array, is serialized once per
                        // order, just before the post.
                        string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(rst, Newtonsoft.Json.Formatting.Indented);


                        RestSonuc restSonuc = new RestSonuc();
                        // Raw TRCODE values 1, 4, 5, 6, 12, 13 and 26 go to the purchase endpoint.
                        // Every other value, including null, goes to sales.
                        if ((int?)((LG_001_01_ORFICHE)siparis).TRCODE != 1
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 4
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 5
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 6
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 12
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 13
                            && (int?)((LG_001_01_ORFICHE)siparis).TRCODE != 26)
                        {
                            restSonuc = Ortak.HttpPost(MELVEREX.BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/salesInvoices", jsonData, "");
                        }
                        else
                        {
                            restSonuc = Ortak.HttpPost(MELVEREX.BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/purchaseInvoices", jsonData, "");

                        }




                        response.Add(restSonuc);
                        // Only Sonuc equal to 1 counts as success; any other value puts the order
                        // in the failed list, and no lifecycle records are written for it.
                        if (restSonuc.Sonuc == 1)
                        {
                            sonuc.EklenenKayitlar.Add(siparis.PK_ID);
                            //Tüp takas yaşam döngüsü ekle
                            List<LS_SiparisDetay> tupSiparisDetaylari = detaylar.Where(a => ((LG_001_01_ORFLINE)a).SPECODE == "TUP" && ((LG_001_01_ORFLINE)a).LINETYPE == 0).ToList();
                            foreach (var item in tupSiparisDetaylari)
                            {
                                LG_001_01_STLINE line = new LG_001_01_STLINE();
                                // AMOUNT and PRICE must both have values or .Value throws, e.g. 3
                                // units at 40 give a LINENET of 120.
                                line.LINENET = item.AMOUNT.Value * item.PRICE.Value;
                                line.DESTINDEX = 0;
                                line.SOURCEINDEX = ((LG_001_01_ORFLINE)item).SOURCEINDEX.GetValueOrDefault();

                                // Line TRCODE 1, 2 or 3 gives invoice type 1; any other value,
                                // including null, keeps 4.
                                short invoiceType = 4;
                                switch ((int?)((LG_001_01_ORFLINE)item).TRCODE)
                                {
                                    case 1:
                                        invoiceType = 1;
                                        break;
                                    case 2:
                                        invoiceType = 1;
                                        break;
                                    case 3:
                                        invoiceType = 1;
                                        break;
                                }




                                // Each call also receives the full TUP list, the header's
                                // CLIENTREF and the line TRCODE, with 0 used when that TRCODE is
                                // null.
                                new BLL_STLINE().TupYasamDongusuEkle(item, tupSiparisDetaylari, line, 0, ((LG_001_01_ORFLINE)item).TRCODE.GetValueOrDefault(), rst.CLIENTREF,invoiceType);
                            }
                        }
                        else
                        {
                            // Failed orders are still present in the response list, so their
                            // RestSonuc can be inspected by the caller.
                            sonuc.EklenemeyenKayitlar.Add(siparis.PK_ID);
                        }
                    }
                    else
                    {
                        // Orders with a matching existing invoice are never posted.
                        sonuc.VarOlanKayıtlar.Add(siparis.PK_ID);
                    }
                }
            }
            // Responses cover only posted orders, so their count can be smaller than the input
            // list.
            sonuc.RestSonuc = response;
            return sonuc;
        }
    }
}
