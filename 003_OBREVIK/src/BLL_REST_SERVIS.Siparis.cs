/*
 * Turns each mobile order and its lines into a Logo REST order document and posts it, with one
 * HTTP call per order. When checking is on, existing Logo orders are loaded once up front. Each
 * order is then either skipped or posted, and its PK_ID goes into one of the three lists of the
 * returned BelgeKayitSonuc according to that outcome. Header fields come from the order, with zero
 * fallbacks for missing values. Each detail becomes a material or service item followed by its
 * discount items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using Newtonsoft.Json;
using OBREVIK.RestServis;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Mobil siparişleri Logo REST servisine sipariş fişi olarak yazar (TRCODE 1 satış: salesOrders, 2 satın alma:
        /// purchaseOrders). kayitKontrol ise aynı fiş numarası ve türüyle Logo'da var olan sipariş yeniden gönderilmez
        /// (VarOlanKayıtlar). Satırlar ve indirimler irsaliyedeki gibi aktarılır.
        /// </summary>
        public BelgeKayitSonuc SiparisKaydet(List<_ORDERFICHE_WITH_DETAILS> siparisVeDetaylari, bool kayitKontrol)
        {
            BelgeKayitSonuc belgeDurum = new BelgeKayitSonuc()
            {
                EklenemeyenKayitlar = new List<int>(),
                EklenenKayitlar = new List<int>(),
                VarOlanKayıtlar = new List<int>()
            };

            // The fiche numbers of the whole batch let a single query load every possibly
            // duplicate Logo order; the order type is compared later, in memory.
            List<string> fisNumaralari = siparisVeDetaylari.Select(a => a.ORDER_FICHE.FICHENO).ToList();
            List<LG_001_01_ORFICHE> varOlanlar = kayitKontrol
                ? new BLL_ORFICHE().GetAll(a => fisNumaralari.Contains(a.FICHENO)).ToList()
                : new List<LG_001_01_ORFICHE>();

            foreach (_ORDERFICHE_WITH_DETAILS siparisVeDetay in siparisVeDetaylari)
            {
                // An order with no lines is skipped without being added to any of the three result
                // lists.
                if (siparisVeDetay.ORDER_DETAILS.Count == 0)
                    continue;

                LS_Siparis siparis = siparisVeDetay.ORDER_FICHE;
                // A missing TRCODE is treated as 1, so such an order is posted to salesOrders.
                short trCode = siparis.TRCODE ?? 1;
                // An order counts as existing only when both number and type match. With
                // kayitKontrol false the list is empty, so nothing is skipped here.
                if (varOlanlar.Any(a => a.FICHENO == siparis.FICHENO && a.TRCODE == trCode))
                {
                    belgeDurum.VarOlanKayıtlar.Add(siparis.PK_ID);
                    continue;
                }

                DateTime tarih = siparis.DATE_ ?? DateTime.Now;
                // Packs hour, minute and second into one integer, one byte each above a zero low
                // byte: 14:30:15 gives 14*16777216 + 30*65536 + 15*256 = 236850944.
                int saat = tarih.Hour * 65536 * 256 + tarih.Minute * 65536 + tarih.Second * 256;

                RestServisBelgeEntity belge = new RestServisBelgeEntity
                {
                    TRANSACTIONS = new TRANSACTIONS(),
                    NUMBER = siparis.FICHENO,
                    DATE = tarih,
                    TIME = saat,
                    DOC_DATE = tarih,
                    AUTH_CODE = siparis.CYPHCODE,
                    ARP_CODE = siparis.CLIENT_CODE,
                    TRADING_GRP = siparis.TRADINGGRP,
                    DOC_NUMBER = siparis.DOCODE,
                    CLIENTREF = siparis.CLIENTREF ?? 0,
                    TYPE = trCode,
                    SOURCE_WH = siparis.SOURCEINDEX ?? 0,
                    SOURCE_COST_GRP = siparis.SOURCECOSTGRP ?? siparis.SOURCEINDEX ?? 0,
                    FACTORY = siparis.FACTORYNR ?? 0,
                    DIVISION = siparis.BRANCH ?? 0,
                    SHIPPING_AGENT = siparis.SHPAGNCOD,
                    SHIPMENT_TYPE = siparis.SHPTYPCOD,
                    AUXIL_CODE = siparis.SPECODE,
                    PAYDEFREF = siparis.PAYDEFREF ?? 0,
                    CURRSEL_TOTALS = 2,
                    SALESMANREF = siparis.SALESMANREF ?? 0
                };
                // The foreign currency fields are set only when TRCURR is above zero; otherwise
                // they stay unset.
                if ((siparis.TRCURR ?? 0) > 0)
                {
                    belge.CURRSEL_DETAILS = 2;
                    belge.TC_RATE = siparis.TRRATE;
                    belge.CURR_TRANSACTION = siparis.TRCURR;
                }

                var satirlar = new List<Item>();
                // Distinct drops detail entries that are equal under the detail type's equality
                // before they become items.
                foreach (LS_SiparisDetay detay in siparisVeDetay.ORDER_DETAILS.Distinct())
                {
                    var satir = new Item
                    {
                        TYPE = 0,
                        STOCKREF = detay.STOCKREF ?? 0,
                        QUANTITY = detay.AMOUNT ?? 0d,
                        PRICE = detay.PRICE ?? 0d,
                        UNIT_CONV1 = detay.UINFO1 ?? 1,
                        UNIT_CONV2 = detay.UINFO2 ?? 1,
                        VAT_RATE = detay.VAT,
                        CURR_PRICE = 160,
                        UOMREF = detay.UOMREF ?? 0,
                        USREF = detay.USREF ?? 0,
                        EDT_CURR = 1,
                        DESCRIPTION = detay.LINEEXP,
                        AUXIL_CODE2 = detay.SPECODE2,
                        SOURCEINDEX = detay.SOURCEINDEX ?? 0,
                        SOURCECOSTGRP = detay.SOURCECOSTGRP ?? detay.SOURCEINDEX ?? 0,
                        CMPG_LINE_REF = detay.CMPGLINEREF ?? 0
                    };
                    // A negative STOCKREF has its sign flipped and the line's TYPE becomes 4, so
                    // -57 is sent as stock 57 with TYPE 4.
                    if (satir.STOCKREF < 0)
                    {
                        satir.STOCKREF *= -1;
                        satir.TYPE = 4;
                    }
                    satirlar.Add(satir);

                    // Each positive discount becomes its own TYPE 2 item placed right after its
                    // line, in order: DISCOUNT1 10, DISCOUNT2 0, DISCOUNT3 5 yields the line, a 10
                    // item and a 5 item.
                    foreach (double indirim in new double[] { detay.DISCOUNT1 ?? 0, detay.DISCOUNT2 ?? 0, detay.DISCOUNT3 ?? 0 })
                    {
                        if (indirim > 0)
                            satirlar.Add(new Item { TYPE = 2, DISCOUNT_RATE = indirim });
                    }
                }
                belge.TRANSACTIONS.items = satirlar.ToArray();

                // Type 2 posts to purchaseOrders; every other type, including the defaulted 1,
                // posts to salesOrders.
                string adres = BaseRepository.sistemAyarlari.REST_SERVIS_AYARLARI.SERVIS_ADRESI + (trCode == 2 ? "/api/v1/purchaseOrders" : "/api/v1/salesOrders");
                RestSonuc durum = Ortak.HttpPost(adres, JsonConvert.SerializeObject(belge, Formatting.Indented), "");
                // Only a Sonuc of 1 counts as added. Any other result puts the order in
                // EklenemeyenKayitlar, and the loop carries on with the next order.
                if (durum.Sonuc == 1)
                    belgeDurum.EklenenKayitlar.Add(siparis.PK_ID);
                else
                    belgeDurum.EklenemeyenKayitlar.Add(siparis.PK_ID);
            }

            return belgeDurum;
        }
    }
}
