/*
 * Posts order fiches with their detail lines to a REST service as dispatch documents, and reports
 * for each order whether it was accepted, rejected, or already present as a stock fiche.
 * IrsaliyeKaydet loads every matching stock fiche in one query, then for each order with details
 * builds a RestServisBelgeEntity header. It turns each detail into a transaction item plus
 * separate discount items, serializes the entity to JSON and posts it to a purchase or sales
 * endpoint chosen by TRCODE. After a successful post, "TUP" detail lines are passed on to
 * BLL_STLINE.TupYasamDongusuEkle.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX;
using MELVEREX.Model;
using OBREVIK.RestServis;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Returns one BelgeKayitSonuc whose three lists hold order PK_IDs; an order with no detail
        /// lines appears in none of them.
        /// </summary>
        public BelgeKayitSonuc IrsaliyeKaydet(List<_ORDERFICHE_WITH_DETAILS> siparisVeDetaylari)
        {
            // All three lists start empty, so an empty input returns a result with three empty
            // lists rather than nulls.
            BelgeKayitSonuc belgeDurum = new BelgeKayitSonuc()
            {
                EklenemeyenKayitlar = new List<int>(),
                EklenenKayitlar = new List<int>(),
                VarOlanKayıtlar = new List<int>()
            };

            // Fiche numbers are gathered first so that existing stock fiches are fetched in a
            // single query instead of once per order.
            List<string> eklenecekSiparisFisNumaralari = siparisVeDetaylari.Select(a => a.ORDER_FICHE.FICHENO).ToList();
            // This set is matched on FICHENO only; the per-order check below also compares TRCODE
            // in memory.
            List<LG_001_01_STFICHE> stokFisleri = new BLL_STFICHE().GetAll(a => eklenecekSiparisFisNumaralari.Contains(a.FICHENO)).ToList();

            foreach (_ORDERFICHE_WITH_DETAILS siparisVeDetay in siparisVeDetaylari)
            {
                // Orders without detail lines are skipped silently and recorded in no result list.
                if (siparisVeDetay.ORDER_DETAILS.Count > 0)
                {
                    LS_Siparis siparis = siparisVeDetay.ORDER_FICHE;

                    // An existing stock fiche with the same number and the same TRCODE marks the
                    // order as already present, and nothing is posted for it.
                    if (stokFisleri.Where(a => a.FICHENO == siparis.FICHENO && a.TRCODE == siparis.TRCODE).ToList().Count < 1)
                    {
                        // Distinct drops only details that LS_SiparisDetay's own equality treats
                        // as equal.
                        List<LS_SiparisDetay> eklenecekDetaylar = siparisVeDetay.ORDER_DETAILS.Distinct().ToList();

                        // A missing order date falls back to the current local time, which then
                        // feeds the date, ship, and document date fields alike.
                        DateTime tarih = siparis.DATE_ ?? DateTime.Now;
                        int sinifla2 = tarih.Second;
                        int din2 = tarih.Minute;
                        // Packs the time as hour·2^24 + minute·2^16 + second·2^8; for 14:05:30
                        // that is 234881024 + 327680 + 7680 = 235216384.
                        int tarDeger = tarih.Hour * 65536 * 256 + din2 * 65536 + sinifla2 * 256;



                        // An order with no TRCODE is sent with fiche type 8, but endpoint
                        // selection below still reads the raw TRCODE.
                        short numFisTip = siparis.TRCODE ?? short.Parse("8");

                        // CLIENTREF and SALESMANREF are read with .Value, so either being null
                        // throws InvalidOperationException; SOURCE_COST_GRP falls back to
                        // SOURCEINDEX, then to 0.
                        RestServisBelgeEntity yeniRest = new RestServisBelgeEntity
                        {
                            TRANSACTIONS = new TRANSACTIONS(),
                            NUMBER = siparis.FICHENO,
                            DATE = tarih,
                            TIME = tarDeger,
                            SHIP_DATE = tarih,
                            SHIP_TIME = tarDeger,
                            AUTH_CODE = siparisVeDetay.ORDER_FICHE.CYPHCODE,
                            DOC_DATE = tarih,
                            ARP_CODE = siparis.CLIENT_CODE,
                            TRADING_GRP = siparis.TRADINGGRP,
                            DOC_NUMBER = siparis.DOCODE,
                            CLIENTREF = siparis.CLIENTREF.Value,
                            TYPE = numFisTip,
                            SOURCE_WH = siparis.SOURCEINDEX ?? short.Parse("0"),
                            SOURCE_COST_GRP = siparis.SOURCECOSTGRP ?? siparis.SOURCEINDEX ?? short.Parse("0"),
                            FACTORY = siparis.FACTORYNR ?? 0,
                            DIVISION = siparis.BRANCH ?? 0,
                            SHIPPING_AGENT = siparis.SHPAGNCOD,
                            SHIPMENT_TYPE = siparis.SHPTYPCOD,
                            AUXIL_CODE = siparis.SPECODE,
                            PAYDEFREF = siparis.PAYDEFREF ?? 0,
                            CURRSEL_TOTALS = 2,
                            SALESMANREF = siparis.SALESMANREF.Value
                        };
                        // Currency fields are set only for a positive transaction currency; a null
                        // or zero TRCURR leaves them unset.
                        if ((siparis.TRCURR ?? 0) > 0)
                        {
                            yeniRest.CURRSEL_DETAILS = 2;
                            yeniRest.TC_RATE = siparis.TRRATE;
                            yeniRest.CURR_TRANSACTION = siparis.TRCURR;
                        }

                        // The ship location code comes from a SHIPINFO lookup and stays unset when
                        // the reference is null, zero, or matches no row.
                        if ((siparis.SHIPINFOREF ?? 0) > 0)
                        {
                            int shipInfoRef = siparis.SHIPINFOREF ?? 0;
                            LG_001_SHIPINFO shipInfo = new BLL_SHIPINFO().GetAll(a => a.LOGICALREF == shipInfoRef).FirstOrDefault();

                            if (shipInfo != null)
                            {
                                yeniRest.SHIPLOC_CODE = shipInfo.CODE;
                            }
                        }


                        var kayitlar = new List<Item>();
                        foreach (LS_SiparisDetay detay in eklenecekDetaylar)
                        {
                            var dataKayit = new Item();
                            // A SITEID 1 line with DISCOUNT1 of 100 or more is sent as TYPE 1 with
                            // a 100 rate; every other line starts as TYPE 0.
                            if(detay.DISCOUNT1 >=100 && detay.SITEID == 1)
                            {
                                dataKayit.TYPE = 1;
                                dataKayit.DISCOUNT_RATE = 100;
                            }
                            else
                            {
                                dataKayit.TYPE = 0;
                            }
                            var stokref = detay.STOCKREF.Value;
                            // A negative stock reference is sent as its absolute value with TYPE
                            // 4, overriding TYPE 1 or 0; for example -57 becomes STOCKREF 57, TYPE
                            // 4.
                            if (stokref < 0)
                            {
                                stokref *= -1;
                                dataKayit.TYPE = 4;
                            }
                            dataKayit.STOCKREF = stokref;
                            dataKayit.QUANTITY = detay.AMOUNT ?? 0d;
                            dataKayit.PRICE = detay.PRICE ?? 0d;
                            // UINFO1, UINFO2, UOMREF, and USREF are read with .Value and must be
                            // non-null, while UINFO3 to UINFO8 default to 0.
                            dataKayit.UNIT_CONV1 = detay.UINFO1.Value;
                            dataKayit.UNIT_CONV2 = detay.UINFO2.Value;
                            dataKayit.UNIT_CONV3 = detay.UINFO3 ?? 0;
                            dataKayit.UNIT_CONV4 = detay.UINFO4 ?? 0;
                            dataKayit.UNIT_CONV5 = detay.UINFO5 ?? 0;
                            dataKayit.UNIT_CONV6 = detay.UINFO6 ?? 0;
                            dataKayit.UNIT_CONV7 = detay.UINFO7 ?? 0;
                            dataKayit.UNIT_CONV8 = detay.UINFO8 ?? 0;
                            dataKayit.VAT_RATE =  detay.VAT;
                            dataKayit.CURR_PRICE = 160;
                            dataKayit.UOMREF = detay.UOMREF.Value;
                            dataKayit.USREF = detay.USREF.Value;
                            dataKayit.EDT_CURR = 1;
                            dataKayit.TRANS_DESCRIPTION = detay.LINEEXP;
                            dataKayit.DESCRIPTION = detay.LINEEXP;
                            dataKayit.AUXIL_CODE2 = detay.SPECODE2;
                            dataKayit.DESCRIPTION = detay.LINEEXP;
                            dataKayit.SOURCEINDEX = detay.SOURCEINDEX ?? short.Parse("0");
                            // The cost group falls back to the line's own source index, which has
                            // itself already defaulted to 0.
                            dataKayit.SOURCECOSTGRP = detay.SOURCECOSTGRP ?? dataKayit.SOURCEINDEX;
                            dataKayit.CMPG_LINE_REF = detay.CMPGLINEREF ?? 0;
                            dataKayit.ORDER_REFERENCE = detay.ORDTRANSREF;
                            if (detay.CAMPAIGNREFS1 > 0)
                            {
                                // When no campaign row matches, kampanyaKodu is null and the item
                                // is still added with a null CAMPCODE1.
                                string kampanyaKodu = new BLL_KAMPANYA().GetAll(a => a.LOGICALREF == detay.CAMPAIGNREFS1).Select(a => a.CODE).FirstOrDefault();
                                dataKayit.CAMPAIGN_INFOS = new kampanya();
                                dataKayit.CAMPAIGN_INFOS.items = new List<kampanyaItem>();
                                dataKayit.CAMPAIGN_INFOS.items.Add(new kampanyaItem
                                {
                                    CAMPCODE1 = kampanyaKodu
                                });
                            }


                            // Fiche types 2, 3, and 6 give each line return cost type 1; every
                            // other type leaves it unset.
                            switch (numFisTip)
                            {
                                case 3:
                                case 6:
                                case 2:
                                    dataKayit.RET_COST_TYPE = 1;
                                    break;
                                default:
                                    break;
                            }

                            // The header currency decides whether line currency is set, but the
                            // value is read from the detail's TRCURR, which must then be non-null;
                            // EDT_CURR replaces the 1 set earlier.
                            if ((siparis.TRCURR ?? 0) > 0)
                            {
                                dataKayit.CURR_TRANSACTION = detay.TRCURR;
                                dataKayit.EDT_CURR = (int)detay.TRCURR.Value;
                            }

                            bool ekle = true;
                            // A "TUP" line on TRCODE 1, 7, or 8 with a price of zero or less is
                            // left out of the items, though its discount items below are still
                            // appended.
                            if (detay.SPECODE == "TUP")
                            {
                                if ((detay.TRCODE == 1 || detay.TRCODE == 7 || detay.TRCODE == 8) && detay.PRICE <= 0)
                                {
                                    ekle = false;
                                }
                            }

                            if (ekle)
                            {
                                kayitlar.Add(dataKayit);
                            }

                            // Discount items are appended right after their line, in
                            // DISCOUNT1..DISCOUNT6 order; for example DISCOUNT1 10 and DISCOUNT2 5
                            // yield the line, a rate-10 item, then a rate-5 item.
                            if (detay.DISCOUNT1 > 0 && detay.DISCOUNT1 <= 100 && detay.SITEID != 1)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT1.Value;
                                kayitlar.Add(discountItem);
                            }
                            if (detay.DISCOUNT2 > 0)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT2.Value;
                                kayitlar.Add(discountItem);
                            }
                            if (detay.DISCOUNT3 > 0)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT3.Value;
                                kayitlar.Add(discountItem);
                            }
                            if (detay.DISCOUNT4 > 0)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT4;
                                kayitlar.Add(discountItem);
                            }
                            if (detay.DISCOUNT5 > 0)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT5;
                                kayitlar.Add(discountItem);
                            }
                            if (detay.DISCOUNT6 > 0)
                            {
                                Item discountItem = new Item();
                                discountItem.TYPE = 2;
                                discountItem.DISCOUNT_RATE = detay.DISCOUNT6;
                                kayitlar.Add(discountItem);
                            }
                        }

                        // The items array is set only after every detail is processed, so item
                        // order follows detail order.
                        yeniRest.TRANSACTIONS.items = kayitlar.ToArray();
                        yeniRest.DEPARTMENT = (int)siparis.DEPARTMENT.GetValueOrDefault();

                        // Campaigns are applied on pre-save only when the configured application
                        // type is 3.
                        if (BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.KAMPANYA_UYGULAMA_TURU == 3)
                        {
                            yeniRest.DataObjectParameter.ApplyCampaignOnPreSave = true;
                        }

                        // Indented formatting changes only whitespace in the posted body, not its
                        // content.
                        string jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(yeniRest, Formatting.Indented);

                        RestSonuc status = new RestSonuc();
                        // TRCODE 1, 5, 6, 10, and 26 go to the purchase dispatch endpoint; every
                        // other value, including null, goes to the sales endpoint.
                        if(siparis.TRCODE == 1 || siparis.TRCODE == 5 || siparis.TRCODE == 6 || siparis.TRCODE == 10 || siparis.TRCODE == 26)
                        status = Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/purchaseDispatches", jsonData, "");
                        else
                        status = Ortak.HttpPost(BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + "/api/v1/salesDispatches", jsonData, "");

                        // Only a Sonuc of exactly 1 counts as success; any other value records the
                        // order as not added.
                        if (status.Sonuc == 1)
                        {
                            belgeDurum.EklenenKayitlar.Add(siparis.PK_ID);

                            // Selects "TUP" lines whose LINETYPE is null or 0 from all distinct
                            // details, including lines left out of the posted items.
                            var tupKayitlari = eklenecekDetaylar.Where(a => a.SPECODE == "TUP" && (a.LINETYPE ?? 0) == 0).ToList();

                            foreach (var tup in tupKayitlari)
                            {
                                LG_001_01_STLINE dataKayit = new LG_001_01_STLINE();
                                // AMOUNT and PRICE are read with .Value here; for example 3 × 12.5
                                // gives LINENET 37.5.
                                dataKayit.LINENET = tup.AMOUNT.Value * tup.PRICE.Value;
                                dataKayit.DESTINDEX = 0;
                                dataKayit.SOURCEINDEX = tup.SOURCEINDEX.GetValueOrDefault();
                                var invtype = (short)4;
                                // TRCODE 1, 2, and 3 give inventory type 1, and all others give 4.
                                if (tup.TRCODE == 1 || tup.TRCODE == 2 || tup.TRCODE == 3)
                                {
                                    invtype = 1;
                                }

                                // Each call receives the whole TUP list along with the current
                                // line, its TRCODE, and the header CLIENTREF.
                                new BLL_STLINE().TupYasamDongusuEkle(tup, tupKayitlari, dataKayit, 0, tup.TRCODE.GetValueOrDefault(),yeniRest.CLIENTREF,invtype);
                            }

                        }
                        else
                        {
                            // A failed post does not stop the loop, so later orders are still
                            // attempted.
                            belgeDurum.EklenemeyenKayitlar.Add(siparis.PK_ID);
                        }
                    }
                    else
                    {
                        // Existing orders are reported separately, so callers can tell them apart
                        // from failed posts.
                        belgeDurum.VarOlanKayıtlar.Add(siparis.PK_ID);
                    }
                }
            }

            // Each processed order with details lands in exactly one of the three lists.
            return belgeDurum;
        }
    }
}
