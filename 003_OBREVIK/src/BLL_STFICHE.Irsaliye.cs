/*
 * Turns a batch of orders, each with its detail lines, into stock fiches and stock lines, using
 * one database transaction per order, and reports which order PK_IDs were added, rejected or
 * already present. IrsaliyeKaydet loads the existing stock fiches for the batch's fiche numbers
 * once, for the duplicate check. For each new order it maps the order's TRCODE to the codes passed
 * to StokFisiEkle, may post a payment through NakitTahsilatOdeme and update client risk, and then
 * writes each detail through BLL_STLINE.StokHareketEkle. One detail can become several stock
 * lines: the item line, one line for each nonzero discount field, and at most one global line per
 * order. The same detail object is changed in place between these inserts, so the order of the
 * steps matters. When kontrol is true, this method inserts nothing and only compares each order
 * with IcerikKontrol.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using _A = MELVEREX.Model;

namespace OBREVIK
{
    public partial class BLL_STFICHE
    {
        /// <summary>
        /// Returns a BelgeKayitSonuc whose three lists hold order PK_IDs: EklenenKayitlar for added
        /// or verified orders, EklenemeyenKayitlar for failed or mismatched ones, and
        /// VarOlanKayıtlar for orders whose FICHENO and TRCODE pair already exists. Orders dated
        /// outside the current period appear in none of the lists. A failure inside one order's
        /// transaction is recorded and the loop moves on. Anything thrown outside that inner block
        /// reaches the caller.
        /// </summary>
        public MELVEREX.Entities.BelgeKayitSonuc IrsaliyeKaydet(List<MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS> siparisVeDetaylari, bool kontrol)
        {
            try
            {
                var sabit = new Base.BLL_SABIT().KullaniciVeDepoGetir();
                // The lists are created up front so callers can read all three even when the batch
                // is empty or every order is skipped.
                MELVEREX.Entities.BelgeKayitSonuc sonuc = new MELVEREX.Entities.BelgeKayitSonuc();
                sonuc.EklenemeyenKayitlar = new List<int>();
                sonuc.EklenenKayitlar = new List<int>();
                sonuc.VarOlanKayıtlar = new List<int>();

                // One BLL_STLINE instance is shared by every stock line insert across all orders
                // in the batch.
                BLL_STLINE bll_stline = new BLL_STLINE();

                // Fiche numbers are collected from every order, including those later skipped by
                // the date check, so that a single query can serve the whole batch.
                var eklenecekIrsaliyeFisNumaralari = siparisVeDetaylari.Select(a => a.ORDER_FICHE.FICHENO).ToList();
                // This snapshot is taken once before the loop. Stock fiches written during this
                // call are not added to it, so the duplicate check below sees only rows that
                // existed before the call.
                List<_A.LG_001_01_STFICHE> stficheler = new BLL_STFICHE().GetAll(a => eklenecekIrsaliyeFisNumaralari.Contains(a.FICHENO)).ToList();
                foreach (MELVEREX.Entities.Objects._ORDERFICHE_WITH_DETAILS siparisVeDetay in siparisVeDetaylari)
                {
                    // The upper bound is ENDDATE plus one day minus one minute, so every time on
                    // the end date up to 23:59 passes. For example, an ENDDATE of the 31st at
                    // 00:00 admits an order dated the 31st at 18:00. ENDDATE.Value throws if
                    // ENDDATE is null, and that exception escapes to the caller.
                    if (siparisVeDetay.ORDER_FICHE.DATE_ >= MELVEREX.BaseRepository.logoFirmaDonemBilgileri.BEGDATE && siparisVeDetay.ORDER_FICHE.DATE_ <= MELVEREX.BaseRepository.logoFirmaDonemBilgileri.ENDDATE.Value.AddDays(1).AddMinutes(-1))
                    {

                        // Each order gets its own transaction, so a failure rolls back only that
                        // order and the rest of the batch goes on.
                        using (var TRANSACTION_DB = new _A.A_MODEL(MELVEREX.BaseRepository.conStr).Database.BeginTransaction())
                        {
                            try
                            {

                                MELVEREX.Entities.Objects.LS_Siparis siparisFisi = siparisVeDetay.ORDER_FICHE;

                                // In check mode an order counts as added only when IcerikKontrol
                                // returns exactly as many rows as the order has details, for
                                // example 4 and 4. Any other count, such as 3 against 4, puts the
                                // order in EklenemeyenKayitlar.
                                if (kontrol == true)
                                {
                                    if (IcerikKontrol(siparisFisi.FICHENO, siparisFisi.TRCODE).Count != siparisVeDetay.ORDER_DETAILS.Count)
                                    {
                                        sonuc.EklenemeyenKayitlar.Add(siparisVeDetay.ORDER_FICHE.PK_ID);
                                    }
                                    else
                                    {
                                        sonuc.EklenenKayitlar.Add(siparisVeDetay.ORDER_FICHE.PK_ID);
                                    }
                                }
                                else
                                {
                                    //Mükerrer Kontrolü
                                    var kayitliStfiche = stficheler.Where(a => a.FICHENO == siparisFisi.FICHENO && a.TRCODE == siparisFisi.TRCODE).ToList();
                                    // A pair with no match in the snapshot is inserted. One or
                                    // more matches send the order to VarOlanKayıtlar without
                                    // writing anything.
                                    if (kayitliStfiche.Count < 1)
                                    {
                                        // These are the defaults, and they hold for any TRCODE not
                                        // matched below. The ifs then overwrite them. TRCODE 1
                                        // gives 1/1/1/1. TRCODE 2 gives 2/2/1/1. TRCODE 3 gives
                                        // 2/3/1/1. TRCODE 6 sets only trcode 1 and ioType 6,
                                        // keeping FicheType 3 and stGrupType 4. TRCODE 7 sets only
                                        // ioType 7.
                                        short trcode = 2;
                                        short ioType = 8;
                                        short FicheType = 3;
                                        // stGrupType stays 4 only when TRCODE is not 1, 2 or 3.
                                        // That value chooses borcAlacak for the risk update
                                        // further down and is passed to every StokHareketEkle
                                        // call.
                                        short stGrupType = 4;
                                        if (siparisVeDetay.ORDER_FICHE.TRCODE == 1)
                                        {
                                            trcode = 1;
                                            ioType = 1;
                                            FicheType = 1;
                                            stGrupType = 1;

                                        }

                                        if (siparisVeDetay.ORDER_FICHE.TRCODE == 2)
                                        {
                                            trcode = 2;
                                            ioType = 2;
                                            FicheType = 1;
                                            stGrupType = 1;


                                        }

                                        if (siparisVeDetay.ORDER_FICHE.TRCODE == 3)
                                        {
                                            trcode = 2;
                                            ioType = 3;
                                            FicheType = 1;
                                            stGrupType = 1;

                                        }
                                        if (siparisVeDetay.ORDER_FICHE.TRCODE == 6)
                                        {
                                            trcode = 1;
                                            ioType = 6;

                                        }
                                        if (siparisVeDetay.ORDER_FICHE.TRCODE == 7)
                                        {
                                            ioType = 7;

                                        }

                                        // A null SOURCEINDEX is set to 0 on the order itself, so
                                        // the later SOURCEINDEX.Value reads for the fiche and for
                                        // every line cannot hit null.
                                        siparisVeDetay.ORDER_FICHE.SOURCEINDEX = ((siparisVeDetay.ORDER_FICHE.SOURCEINDEX == null) ? 0 : siparisVeDetay.ORDER_FICHE.SOURCEINDEX);

                                        // The client record matched by CLIENTREF, if any, is used
                                        // both for the payment flag and for the risk update.
                                        var cari = new BLL_CLRNUMS().GetAll(a => a.CLCARDREF == siparisVeDetay.ORDER_FICHE.CLIENTREF).FirstOrDefault();

                                        // odemeTahsilat is 1 unless a client record is found with
                                        // RISKTYPES4 equal to 1, in which case it is 0. A missing
                                        // client keeps the value 1.
                                        short odemeTahsilat = 1;
                                        if (cari != null && cari.RISKTYPES4 == 1)
                                        {
                                            odemeTahsilat = 0;
                                        }

                                        // Creates the stock fiche header. A null FICHENO is passed
                                        // as an empty string. The returned fiche supplies
                                        // LOGICALREF, REPORTRATE, SALESMANREF and the totals used
                                        // by every later step, so nothing below can run before
                                        // this call.
                                        var Stficher = new BLL_STFICHE().StokFisiEkle(siparisVeDetay, siparisFisi.FICHENO == null ? "" : siparisFisi.FICHENO, "", trcode, FicheType, 0, 0, 0, ioType, siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value, 0, 2, 2, 3, odemeTahsilat, 1
                                                                    , siparisVeDetay.ORDER_FICHE.EINVOICETYP
                                                                    , siparisVeDetay.ORDER_FICHE.PROFILEID
                                                                    , siparisVeDetay.ORDER_FICHE.SENDMOD
                                                                    , siparisVeDetay.ORDER_FICHE.INSTEADOFDESP
                                                                    , siparisVeDetay.ORDER_FICHE.ACCEPTEINV
                                                                    , null
                                                                    , null
                                                                    );

                                        // Only orders whose SPEC_FIELD3 is exactly "PESIN" trigger
                                        // the payment call.
                                        if (siparisVeDetay.ORDER_FICHE.SPEC_FIELD3 == "PESIN")
                                        {
                                            try
                                            {
                                                // The current user's CS_REF becomes the source
                                                // value, or -1 when CS_REF is null.
                                                var kullanici_No = new Base.BLL_SABIT().KullaniciVeDepoGetir().Kullanici.CS_REF;

                                                int SourceManagment = kullanici_No.GetValueOrDefault(-1);
                                                DorsaRel.OdemeTahsilat odemetahsilat = new DorsaRel.OdemeTahsilat();
                                                // The payment uses the new fiche's net total,
                                                // client, salesman, creator and GUID, with the
                                                // current time as its date. A null
                                                // CAPIBLOCK_CREATEDBY makes .Value throw.
                                                odemetahsilat.NakitTahsilatOdeme(Stficher.NETTOTAL.GetValueOrDefault(),
                                                         SourceManagment, Stficher.CLIENTREF.GetValueOrDefault(), "", "", "", Stficher.SALESMANREF.GetValueOrDefault(),
                                                         0, 1, "", "",
                                                         new MELVEREX.Entities.SatirEkBilgi(), 0, 0,
                                                         DateTime.Now, Stficher.CAPIBLOCK_CREATEDBY.Value, Stficher.GUID);
                                            }
                                            catch (Exception)
                                            {
                                                // The rethrow passes the error to the transaction's
                                                // catch block, so a failed payment rolls back the
                                                // whole order, fiche included.
                                                throw;
                                            }
                                        }

                                        // Client risk is updated only when the new fiche's
                                        // AFFECTRISK is 0. It uses the fiche's NETTOTAL, so a null
                                        // NETTOTAL throws here.
                                        if (Stficher.AFFECTRISK == 0)
                                        {
                                            // borcAlacak is 1 for the default stGrupType 4 and 0
                                            // for TRCODE 1, 2 or 3. For example, TRCODE 7 gives 1
                                            // and TRCODE 2 gives 0.
                                            short borcAlacak = (stGrupType == 4) ? (short)1 : (short)0;
                                            new BLL_CLRNUMS().riskBilgileriGuncelle(cari, Stficher.NETTOTAL.Value, borcAlacak, 1, 3);
                                        }
                                        // sira is the line number handed to StokHareketEkle. It
                                        // carries over from one detail to the next and is raised
                                        // for each item and each discount line.
                                        short sira = 0;
                                        // ilkSatir becomes true once the order's global line has
                                        // been written. From then on the discounts of every later
                                        // detail are cleared.
                                        bool ilkSatir = false;
                                        // totalDisount holds the summed discounts of the global
                                        // detail until they are written into that detail's
                                        // DISCPER.
                                        double totalDisount = 0;

                                        // parentLineRef is declared outside the loop, so a value
                                        // set for one detail is still passed for the details that
                                        // follow.
                                        int parentLineRef = 0;
                                        foreach (var item in siparisVeDetay.ORDER_DETAILS)
                                        {
                                            // Only the first detail with GLOBTRANS equal to 1
                                            // counts as global. Once ilkSatir is set, no later
                                            // detail can qualify.
                                            bool globalSatir = !ilkSatir && item.GLOBTRANS == 1;
                                            short satirTipi = 0;
                                            // Each line takes the salesman from the created fiche,
                                            // not from the order detail.
                                            item.SALESMANREF = Stficher.SALESMANREF;
                                            // malzemeSatirSayisi counts all details of the order
                                            // with LINETYPE 0, not just those handled so far, so
                                            // it is the same on every pass.
                                            int malzemeSatirSayisi = siparisVeDetay.ORDER_DETAILS.Count(x => x.LINETYPE == 0);
                                            if (item.SITEID == 0)
                                            {
                                                // For a SITEID 0 detail, sira jumps by the material
                                                // line count plus one. With 3 such lines and sira at
                                                // 0, the first detail gets 4 and the next gets 8,
                                                // plus one more for each discount line written in
                                                // between.
                                                sira += (short)(malzemeSatirSayisi + 1);
                                            }
                                            if (item.SITEID == 1)
                                            {
                                                // A SITEID 1 detail with DISCOUNT1 of exactly 100 is
                                                // written as line type 1 under its PARENTLNREF.
                                                // PARENTLNREF.Value throws if it is null.
                                                if (item.DISCOUNT1 == 100)
                                                {
                                                    satirTipi = 1;
                                                    parentLineRef = item.PARENTLNREF.GetValueOrDefault();
                                                    // The line number follows the parent line already
                                                    // stored on this fiche. A parent with STFICHELNNO 6
                                                    // gives sira 7. If STFICHELNNO is null, the lifted
                                                    // addition is null and the current sira is kept.
                                                    sira = (short)(GetParentLineRef(Stficher.LOGICALREF, item.PARENTLNREF.Value).STFICHELNNO + 1 ?? sira);
                                                }
                                            }
                                            // A LINETYPE above 3 is passed through as the line
                                            // type and replaces the 0 or 1 chosen above.
                                            if (item.LINETYPE.HasValue && item.LINETYPE > 3)
                                            {
                                                satirTipi = item.LINETYPE.Value;
                                            }
                                            if (globalSatir)
                                            {
                                                // For the global detail, all six discount fields are
                                                // added together. For example, 10, 5 and four zeros
                                                // give 15, which later becomes the global line's
                                                // DISCPER.
                                                totalDisount = item.DISCOUNT1.GetValueOrDefault() + item.DISCOUNT2.GetValueOrDefault() + item.DISCOUNT3.GetValueOrDefault() + item.DISCOUNT4 + item.DISCOUNT5 + item.DISCOUNT6;
                                            }
                                            // Once the global line exists, this detail's six
                                            // discounts are zeroed before its insert, so no Isk
                                            // lines follow it and its own line is stored without
                                            // discount.
                                            if (ilkSatir)
                                            {
                                                item.DISCOUNT1 = 0;
                                                item.DISCOUNT2 = 0;
                                                item.DISCOUNT3 = 0;
                                                item.DISCOUNT4 = 0;
                                                item.DISCOUNT5 = 0;
                                                item.DISCOUNT6 = 0;
                                            }
                                            // GLOBTRANS is cleared before the item insert, so the
                                            // stored item line is not marked global even for the
                                            // global detail.
                                            item.GLOBTRANS = 0;

                                            // Writes the detail as an item line. The returned
                                            // line's LOGICALREF becomes the parent of this
                                            // detail's discount lines. The full order and detail
                                            // list are also passed along.
                                            var stokSatiri = bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                            , Stficher.LOGICALREF
                                            , 0
                                            , parentLineRef
                                            , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                            , satirTipi
                                            , 0
                                            , ioType
                                            , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                            , 0, stGrupType
                                            , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                            , true);

                                            // The global detail gets no Isk lines. The same object
                                            // is instead turned into a LINETYPE 2, GLOBTRANS 1
                                            // line carrying the summed discount, then inserted a
                                            // second time.
                                            if (globalSatir && !ilkSatir)
                                            {
                                                ilkSatir = true;
                                                // The global line number is sira squared, capped at
                                                // short.MaxValue. sira 5 gives 25, and sira 200
                                                // gives 40000, which is capped to 32767. sira itself
                                                // does not change.
                                                short globalSira = (short)Math.Min(sira * sira, (int)short.MaxValue);
                                                item.LINETYPE = 2;
                                                item.GLOBTRANS = 1;
                                                item.DISCPER = totalDisount;

                                                // Stock, VAT, unit and the first two unit fields are
                                                // cleared, so the inserted line refers to no stock
                                                // item. Nullable UINFO3 to UINFO8 and the GROSSUINFO
                                                // fields are only filled in when they are null.
                                                item.PARENTLNREF = 0;
                                                item.STOCKREF = 0;
                                                item.VAT = 0;
                                                item.UOMREF = 0;
                                                item.USREF = 0;
                                                item.UINFO1 = 0;
                                                item.UINFO2 = 0;
                                                item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;

                                                item.PRCURR = 0;
                                                item.TRCURR = 0;
                                                // The item object was already inserted once, so it
                                                // gets a fresh GUID before the second insert.
                                                item.GUID = System.Guid.NewGuid().ToString();

                                                // The global line is inserted with parent reference
                                                // 0 and line type 2, not under the item line.
                                                bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), globalSira
                                                , Stficher.LOGICALREF
                                                , 0
                                                , 0
                                                , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                , 2
                                                , 0
                                                , ioType
                                                , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                , 0, stGrupType
                                                , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                , true);

                                            }
                                            else
                                            {
                                                // Each nonzero discount field adds one more line of
                                                // type 2, numbered with the next sira and linked to
                                                // this detail's item line through
                                                // stokSatiri.LOGICALREF. The item object is reused
                                                // and changed in place for each of these lines.
                                                if (item.DISCOUNT1 > 0)
                                                {
                                                    // A SITEID 1 detail gets no Isk.1 line. Its later
                                                    // discount blocks still run.
                                                    if (item.SITEID != 1)
                                                    {
                                                        sira++;
                                                        // The Isk.1 line keeps the current PRICE and
                                                        // DISCOUNT1. Only the stock, VAT and unit references
                                                        // are cleared, and a new GUID is set.
                                                        item.STOCKREF = 0;
                                                        item.VAT = 0;
                                                        item.UOMREF = 0;
                                                        item.USREF = 0;
                                                        item.UINFO1 = 0;
                                                        item.UINFO2 = 0;
                                                        item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                        item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                        item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                        item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                        item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                        item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                        item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                        item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                        item.PRCURR = 0;
                                                        item.TRCURR = 0;
                                                        item.LINEEXP = "Isk.1";
                                                        item.GUID = System.Guid.NewGuid().ToString();
                                                        bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                        , Stficher.LOGICALREF
                                                        , 0
                                                        , stokSatiri.LOGICALREF
                                                        , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                        , 2
                                                        , 0
                                                        , ioType
                                                        , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                        , 0, stGrupType
                                                        , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                        , true);

                                                    }
                                                }

                                                // The Isk.2 to Isk.6 blocks work in a chain. Each
                                                // one first lowers PRICE by the current DISCOUNT1
                                                // and then copies its own rate into DISCOUNT1. With
                                                // PRICE 100, DISCOUNT1 10 and DISCOUNT2 5, the Isk.2
                                                // line is stored with PRICE 90 and DISCOUNT1 5.
                                                if (item.DISCOUNT2 > 0)
                                                {
                                                    sira++;
                                                    item.STOCKREF = 0;
                                                    item.VAT = 0;
                                                    item.UOMREF = 0;
                                                    item.USREF = 0;
                                                    item.UINFO1 = 0;
                                                    item.UINFO2 = 0;
                                                    item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                    item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                    item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                    item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                    item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                    item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                    item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                    item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                    item.PRCURR = 0;
                                                    item.TRCURR = 0;
                                                    // DISCOUNT1 here is still the original first
                                                    // discount, or the rate copied in by an earlier
                                                    // block. With DISCOUNT1 at 0, PRICE is left as it
                                                    // is.
                                                    item.PRICE -= (item.PRICE * item.DISCOUNT1 / 100);
                                                    // From here on, DISCOUNT1 of the caller's detail
                                                    // object holds the latest discount rate, not the
                                                    // original one.
                                                    item.DISCOUNT1 = item.DISCOUNT2;
                                                    item.LINEEXP = "Isk.2";
                                                    item.GUID = System.Guid.NewGuid().ToString();
                                                    bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                    , Stficher.LOGICALREF
                                                    , 0
                                                    , stokSatiri.LOGICALREF
                                                    , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                    , 2
                                                    , 0
                                                    , ioType
                                                    , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                    , 0, stGrupType
                                                    , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                    , true);


                                                }
                                                // If DISCOUNT2 was 0, DISCOUNT1 still holds the
                                                // original first discount, so the price is lowered
                                                // by that rate. With PRICE 100, DISCOUNT1 10 and
                                                // DISCOUNT3 5, the Isk.3 line gets PRICE 90.
                                                if (item.DISCOUNT3 > 0)
                                                {
                                                    sira++;
                                                    item.STOCKREF = 0;
                                                    item.VAT = 0;
                                                    item.UOMREF = 0;
                                                    item.USREF = 0;
                                                    item.UINFO1 = 0;
                                                    item.UINFO2 = 0;
                                                    item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                    item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                    item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                    item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                    item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                    item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                    item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                    item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                    item.PRCURR = 0;
                                                    item.TRCURR = 0;
                                                    // Continuing the Isk.2 example, a DISCOUNT3 of 2
                                                    // lowers PRICE from 90 by 5 percent to 85.5 and
                                                    // stores rate 2.
                                                    item.PRICE -= (item.PRICE * item.DISCOUNT1 / 100);
                                                    item.DISCOUNT1 = item.DISCOUNT3;
                                                    item.LINEEXP = "Isk.3";
                                                    item.GUID = System.Guid.NewGuid().ToString();
                                                    bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                    , Stficher.LOGICALREF
                                                    , 0
                                                    , stokSatiri.LOGICALREF
                                                    , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                    , 2
                                                    , 0
                                                    , ioType
                                                    , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                    , 0, stGrupType
                                                    , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                    , true);


                                                }
                                                // Same chain step for the fourth discount: the price
                                                // is lowered by the rate held in DISCOUNT1, then
                                                // DISCOUNT4 becomes the stored rate.
                                                if (item.DISCOUNT4 > 0)
                                                {
                                                    sira++;
                                                    item.STOCKREF = 0;
                                                    item.VAT = 0;
                                                    item.UOMREF = 0;
                                                    item.USREF = 0;
                                                    item.UINFO1 = 0;
                                                    item.UINFO2 = 0;
                                                    item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                    item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                    item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                    item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                    item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                    item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                    item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                    item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                    item.PRCURR = 0;
                                                    item.TRCURR = 0;
                                                    // This uses the rate left by the latest nonzero
                                                    // block before this one, or the original DISCOUNT1
                                                    // if every earlier block was skipped.
                                                    item.PRICE -= (item.PRICE * item.DISCOUNT1 / 100);
                                                    item.DISCOUNT1 = item.DISCOUNT4;
                                                    item.LINEEXP = "Isk.4";
                                                    item.GUID = System.Guid.NewGuid().ToString();
                                                    bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                    , Stficher.LOGICALREF
                                                    , 0
                                                    , stokSatiri.LOGICALREF
                                                    , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                    , 2
                                                    , 0
                                                    , ioType
                                                    , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                    , 0, stGrupType
                                                    , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                    , true);


                                                }
                                                // Same chain step for the fifth discount.
                                                if (item.DISCOUNT5 > 0)
                                                {
                                                    sira++;
                                                    item.STOCKREF = 0;
                                                    item.VAT = 0;
                                                    item.UOMREF = 0;
                                                    item.USREF = 0;
                                                    item.UINFO1 = 0;
                                                    item.UINFO2 = 0;
                                                    item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                    item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                    item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                    item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                    item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                    item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                    item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                    item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                    item.PRCURR = 0;
                                                    item.TRCURR = 0;
                                                    // With every rate set to 10 and PRICE 100, the
                                                    // prices stored for Isk.2 to Isk.5 fall to 90, 81,
                                                    // 72.9 and 65.61.
                                                    item.PRICE -= (item.PRICE * item.DISCOUNT1 / 100);
                                                    item.DISCOUNT1 = item.DISCOUNT5;
                                                    item.LINEEXP = "Isk.5";
                                                    item.GUID = System.Guid.NewGuid().ToString();
                                                    bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                    , Stficher.LOGICALREF
                                                    , 0
                                                    , stokSatiri.LOGICALREF
                                                    , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                    , 2
                                                    , 0
                                                    , ioType
                                                    , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                    , 0, stGrupType
                                                    , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                    , true);


                                                }
                                                // The sixth discount is the last link in the chain.
                                                // After it, the caller's detail object is left
                                                // holding the reduced PRICE and DISCOUNT6 in
                                                // DISCOUNT1.
                                                if (item.DISCOUNT6 > 0)
                                                {
                                                    sira++;
                                                    item.STOCKREF = 0;
                                                    item.VAT = 0;
                                                    item.UOMREF = 0;
                                                    item.USREF = 0;
                                                    item.UINFO1 = 0;
                                                    item.UINFO2 = 0;
                                                    item.UINFO3 = item.UINFO3 == null ? 0 : item.UINFO3;
                                                    item.UINFO4 = item.UINFO4 == null ? 0 : item.UINFO4;
                                                    item.UINFO5 = item.UINFO5 == null ? 0 : item.UINFO5;
                                                    item.UINFO6 = item.UINFO6 == null ? 0 : item.UINFO6;
                                                    item.UINFO7 = item.UINFO7 == null ? 0 : item.UINFO7;
                                                    item.UINFO8 = item.UINFO8 == null ? 0 : item.UINFO8;
                                                    item.GROSSUINFO1 = item.GROSSUINFO1 == null ? 0 : item.GROSSUINFO1;
                                                    item.GROSSUINFO2 = item.GROSSUINFO2 == null ? 0 : item.GROSSUINFO2;
                                                    item.PRCURR = 0;
                                                    item.TRCURR = 0;
                                                    // Continuing the all-10 example, the Isk.6 line is
                                                    // stored with PRICE 59.049 and rate 10.
                                                    item.PRICE -= (item.PRICE * item.DISCOUNT1 / 100);
                                                    item.DISCOUNT1 = item.DISCOUNT6;
                                                    item.LINEEXP = "Isk.6";
                                                    item.GUID = System.Guid.NewGuid().ToString();
                                                    bll_stline.StokHareketEkle(item, Stficher.REPORTRATE.GetValueOrDefault(), sira
                                                    , Stficher.LOGICALREF
                                                    , 0
                                                    , stokSatiri.LOGICALREF
                                                    , siparisVeDetay.ORDER_FICHE.CLIENTREF.Value
                                                    , 2
                                                    , 0
                                                    , ioType
                                                    , siparisVeDetay.ORDER_FICHE.SOURCEINDEX.Value
                                                    , 0, stGrupType
                                                    , siparisVeDetay.ORDER_DETAILS, siparisVeDetay.ORDER_FICHE, 0, siparisVeDetay.ORDER_FICHE.LOGICALREF, 0
                                                    , true);


                                                }
                                            }
                                        }
                                        // An order counts as added only after all of its lines
                                        // have been written without an exception. The commit below
                                        // makes the whole order durable.
                                        sonuc.EklenenKayitlar.Add(siparisVeDetay.ORDER_FICHE.PK_ID);
                                    }
                                    else
                                    {
                                        // An order already present is reported but not written.
                                        // Its empty transaction is still committed.
                                        sonuc.VarOlanKayıtlar.Add(siparisVeDetay.ORDER_FICHE.PK_ID);
                                    }

                                }

                                // The commit runs in both branches, including check mode, where
                                // the transaction holds no writes from this method.
                                TRANSACTION_DB.Commit();
                            }
                            catch (Exception hata)
                            {
                                // Rolling back here undoes this order's work, and execution
                                // continues with the next order instead of rethrowing.
                                TRANSACTION_DB.Rollback();
                                TRANSACTION_DB.Dispose();
                                sonuc.EklenemeyenKayitlar.Add(siparisVeDetay.ORDER_FICHE.PK_ID);
                                string error = hata.Message;
                                if (hata.InnerException != null)
                                {
                                    error += " - " + hata.InnerException.Message;
                                }
                                // The line number comes from the top frame of the exception's
                                // stack trace and is 0 when no symbol information is loaded.
                                // GetFrame(0) returns null if the trace has no frames.
                                int lineNumber = new System.Diagnostics.StackTrace(hata, true).GetFrame(0).GetFileLineNumber();
                                // islemsonuc is assembled with status 0, the message with the line
                                // number, and the exception object.
                                MELVEREX.Entities.IslemSonucu islemsonuc = new MELVEREX.Entities.IslemSonucu();
                                islemsonuc.Sonuc = 0;
                                islemsonuc.SonucMesaji = error + "; Hata Satırı: " + lineNumber.ToString();
                                islemsonuc.SonucJSON = hata;

                                // The log folder is created on first use if it is missing.
                                DirectoryInfo dr = new DirectoryInfo($@"c:\M320\HataKodlari");
                                if (!dr.Exists)
                                {
                                    dr.Create();
                                }
                                // The whole exception, inner exceptions included, is serialized to
                                // indented JSON.
                                string saved = Newtonsoft.Json.JsonConvert.SerializeObject(hata, Newtonsoft.Json.Formatting.Indented);
                                // FileMode.Create truncates the file, so each failed order
                                // overwrites the previous dump and only the latest exception
                                // remains on disk.
                                StreamWriter str = new StreamWriter(new FileStream($@"c:\M320\HataKodlari\ExYasamDongusu",
                                FileMode.Create, FileAccess.Write));
                                str.Write(saved);
                                str.Close();
                            }
                        }

                    }
                }


                // Orders skipped by the period check are in none of the three lists, so callers
                // cannot tell them apart from orders never sent.
                return sonuc;
            }
            catch (Exception)
            {
                // Errors raised outside the per-order block, such as in the initial query or in
                // the period check, reach the caller unchanged.
                throw;
            }
        }
    }
}
