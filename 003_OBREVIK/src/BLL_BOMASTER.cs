/*
 * Manages bills of materials (a master with component lines) and turns them into production stock
 * fiches. ReceteEkleGuncelle saves a master and rewrites all of its lines. ReceteMaliyetCalc and
 * UrunReceteleri compute recipe costs, descending into sub-recipes of components.
 * UretimFisiOlustur resets the shared counter islemSayisi and starts UretimFisiOlusturRecursive.
 * That method creates a production header through hizliUretimFisiOlustur, then scrap, consumption
 * and incoming fiches through BLL_STFICHE, and may recurse into sub-recipes. SatistanUretimListesi
 * groups sales lines that carry recipe data into one entry per stock with all of its recipes and
 * their lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using MELVEREX;
using OBREVIK.View;
using Newtonsoft.Json;
using EntityFramework.Utilities;
using LS_ENUM;

namespace OBREVIK
{
    /// <summary>
    /// The islemSayisi field carries state between recursive production calls, so one instance
    /// should not run two production runs at the same time.
    /// </summary>
    public class BLL_BOMASTER : BllBaseAbstract<LG_001_BOMASTER>
    {
        /// <summary>
        /// A master whose LOGICALREF is -1 is inserted as new; any other value updates the existing
        /// master and replaces all of its lines, so detaylar must hold the full line set, not only
        /// the changed lines.
        /// </summary>
        public LG_001_BOMASTER ReceteEkleGuncelle(LG_001_BOMASTER master, List<LG_001_BOMLINE> detaylar)
        {
            try
            {
                // -1 marks a new recipe; the defaults below are set only on insert, so an update
                // keeps the stored status, approval and creation stamp.
                if (master.LOGICALREF == -1)
                {
                    master.ACTIVE = 0;
                    master.APPROVED = 0;
                    master.DEMONTAJ = 0;
                    master.VALIDREVREF = -1;
                    master.CAPIBLOCK_CREATEDBY = 1;
                    // Each part of the creation time comes from its own DateTime.Now read.
                    master.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                    master.CAPIBLOCK_CREATEDHOUR = short.Parse(DateTime.Now.Hour.ToString());
                    master.CAPIBLOCK_CREATEDMIN = short.Parse(DateTime.Now.Minute.ToString());
                    master.CAPIBLOCK_CREATEDSEC = short.Parse(DateTime.Now.Second.ToString());
                    master.CAPIBLOCK_MODIFIEDBY = 0;
                    master.CAPIBLOCK_MODIFIEDMIN = 0;
                    master.CAPIBLOCK_MODIFIEDSEC = 0;
                    master.CAPIBLOCK_MODIFIEDHOUR = 0;
                    master.TEXTINC = 0;
                    master.SITEID = 0;
                    master.RECSTATUS = 1;
                    master.ORGLOGICREF = 0;
                    master.WFSTATUS = 0;
                    master.ROUTINGREF = 0;
                    master.PRODUCTLINEREF = 0;
                    master.PRINTCNT = 0;
                    // Each new master gets a fresh GUID; an update keeps whatever GUID the caller
                    // sent.
                    master.GUID = Guid.NewGuid().ToString();
                    master.VARIABLEDEFS1 = master.VARIABLEDEFS1;
                    master.VARIABLEDEFS2 = master.VARIABLEDEFS2;
                    master.VARIABLEDEFS3 = master.VARIABLEDEFS3;
                    master.VARIABLEDEFS4 = master.VARIABLEDEFS4;
                    master.VARIABLEDEFS5 = master.VARIABLEDEFS5;
                    master.VARIABLEDEFS6 = master.VARIABLEDEFS6;
                    master.VARIABLEDEFS7 = master.VARIABLEDEFS7;
                    master.VARIABLEDEFS8 = master.VARIABLEDEFS8;
                    master.VARIABLEDEFS9 = master.VARIABLEDEFS9;
                    master.VARIABLEDEFS10 = master.VARIABLEDEFS10;
                    new BLL_BOMASTER().Add(master);
                }
                else
                {
                    // Old lines are removed by a batch delete in a separate A_MODEL context,
                    // matched on BOMMASTERREF, before the new lines are added, so lines left out
                    // of detaylar disappear.
                    new BLL_BOMASTER().Update(master);
                    A_MODEL db = new A_MODEL(BaseRepository.conStr);
                    EFBatchOperation.For(db, db.LG_001_BOMLINE).Where(b => b.BOMMASTERREF == master.LOGICALREF).Delete();
                }
                // sayac numbers the saved lines from 1 in list order, so LINENO_ follows the
                // caller's order. Parsing into short throws above 32767 lines, and the catch below
                // then returns null.
                var sayac = 0;
                foreach (var item in detaylar)
                {
                    sayac += 1;
                    item.BOMREVREF = -1;
                    item.LINENO_ = short.Parse(sayac.ToString());
                    item.OUTITEMREF = 0;
                    item.UINFO3 = item.UINFO3 ?? 0;
                    item.UINFO4 = item.UINFO4 ?? 0;
                    item.UINFO5 = item.UINFO5 ?? 0;
                    item.UINFO6 = item.UINFO6 ?? 0;
                    item.UINFO7 = item.UINFO7 ?? 0;
                    item.UINFO8 = item.UINFO8 ?? 0;
                    item.GROSSUINFO1 = item.GROSSUINFO1 ?? 0;
                    item.GROSSUINFO2 = item.GROSSUINFO2 ?? 0;
                    item.SCRAPCALC = 0;
                    item.SCALABLE = 1;
                    item.ALTITEMUSE = 0;
                    item.TEMPINUSE = 0;
                    item.NEXTLEVELBOMREF = 0;
                    item.INVENNO = -1;
                    item.ENGINEERING = 1;
                    item.PRODUCTION = 1;
                    item.COST = 1;
                    item.COSTRATE = 0;
                    // FORMULA holds the line amount as text, for example an AMOUNT of 2.5 is
                    // stored as the text of 2.5 in the current culture.
                    item.FORMULA = item.AMOUNT.ToString();
                    item.SITEID = 0;
                    item.RECSTATUS = 1;
                    item.ORGLOGICREF = 0;
                    item.WFSTATUS = 0;
                    // Every line points at master.LOGICALREF as it reads after the Add or Update
                    // call above.
                    item.BOMMASTERREF = master.LOGICALREF;
                    item.LINECLSTYPE = 0;
                    item.DETLINE = 0;
                    item.PREVLINEREF = 0;
                    item.ROUTLINEREF = 0;
                    item.OPERATIONREF = -1;
                    item.FORMULAITEMREF = 0;
                    item.NEXTLEVREVREF = 0;
                    item.EFFECTOPTIME = 0;
                    item.DREF = 0;
                    item.BYDEFAULTEXISTS = 0;
                    item.USESTDCOST = 0;
                    item.OVERLAPWITH = 0;
                    item.OVERLAPMETHOD = 0;
                    item.OVERLAPTYPE = 0;
                    item.OVERLAPVALUE = 0;
                    item.OVERLAPUNIT = 0;
                    item.BOMTYPE = 1;
                    item.NEXTLEVBOMTYPE = 0;
                    item.OPTIONAL = 0;
                    // Main-product lines (LINETYPE 4) get cost type 0; every other line gets 5.
                    item.DEFCOSTTYPE = item.LINETYPE ==4 ? short.Parse("0") : short.Parse("5");
                    item.VARIANTREF = item.VARIANTREF == null ? 0 : item.VARIANTREF;
                    new BLL_BOMLINE().Add(item);
                }
                return master;
            }
            catch
            {
                // Any exception while saving the master or its lines is swallowed, and the caller
                // sees null instead of the master.
                return null;
            }
        }
        
        /// <summary>
        /// Total sums, for each component line (LINETYPE 0), unit price × AMOUNT × (SCRAPFACT +
        /// 100) / 100, plus the cost of that component's own recipe when it has one. For a price of
        /// 10, an amount of 2 and no scrap, the line adds 20.
        /// </summary>
        public MAC001 ReceteMaliyetCalc(int? receteId = -1)
        {
            MAC001 vm = new MAC001();
            vm.Total = 0;
            // Lines are loaded from the view so that each line carries its price columns; they are
            // returned in vm.Lines for callers such as UrunReceteleri.
            vm.Lines = new BLL_VW_BOMLINE().GetAll(a => a.BOMMASTERREF == receteId).ToList();
            var sa = BaseRepository.sistemAyarlari;
            foreach (var item in vm.Lines.Where(a => a.LINETYPE == 0))
            {
                // The price source comes from the FIYAT_HESAPLAMA_TURU production setting; when
                // the settings or that value are missing, or the type matches none of the four
                // branches, tipDegeri stays 0 and the line adds nothing by itself.
                var maliyetTuru = sa.URETIM_AYAR?.FIYAT_HESAPLAMA_TURU;
                double tipDegeri = 0;
                if (maliyetTuru == (short)STOK_MALIYET_TIPI.EKLENEN_SON_FIYAT)
                {
                    tipDegeri = item.SON_SATIN_ALMA_FIYATI;
                }
                else if (maliyetTuru == (short)STOK_MALIYET_TIPI.TANIMLI_FIYAT)
                {
                    tipDegeri = item.TANIMLI_SATINALMA;
                }
                else if (maliyetTuru == (short)STOK_MALIYET_TIPI.ORTALAMA)
                    tipDegeri = item.ORTALAMA_MALIYET ?? 0;
                else if (maliyetTuru == (short)STOK_MALIYET_TIPI.KARMA_MALIYET)
                    tipDegeri = item.KARMA_MALIYET ?? 0;
                
                vm.Total += tipDegeri * item.AMOUNT.Value * (((item.SCRAPFACT ?? 0) + 100) / 100);
                // COSTRATE on the returned view line is set to the unit price that was used, so
                // callers see it per line.
                item.COSTRATE = tipDegeri;
                // A component counts as a sub-product when some recipe lists it as its main
                // product (LINETYPE 4); GetReceteId returns 0 when no such recipe exists, which
                // skips the recursion.
                var altReceteID = GetReceteId(item.ITEMREF ?? 0);
                if(altReceteID>0)
                {
                    var akreteId = ReceteMaliyetCalc(altReceteID);
                    // The sub-recipe's whole total is multiplied by this line's AMOUNT. For
                    // example, a sub-recipe total of 8 and an amount of 3 add 24; a null AMOUNT
                    // makes the product null, which is replaced by 0.
                    vm.Total += (akreteId.Total * item.AMOUNT) ?? 0;
                }
            }

            return vm;
        }

        public int GetReceteId(int urunId)
        {
            // Returns the BOMMASTERREF of the first view line where the product is the main
            // product (LINETYPE 4), or 0 when none is found or the reference is null.
            return new BLL_VW_BOMLINE().GetAll(a => a.LINETYPE == 4 && a.ITEMREF == urunId).Select(s => s.BOMMASTERREF ?? 0).FirstOrDefault();
        }

        /// <summary>
        /// Filters recipe masters by permission code, product, search text and recipe id, then
        /// costs each one. Limits: 20 rows when urunID is -1, otherwise 100, whatever the take
        /// argument says.
        /// </summary>
        public List<URUN_RECETE> UrunReceteleri(int urunID, string aranan,string receteYetkiKodu, int take = 100, int receteID = -1,bool aramaYapma=false,bool rec=true)
        {
            List<URUN_RECETE> recetes = new List<URUN_RECETE>();
            // An empty receteYetkiKodu turns off the permission filter; otherwise a recipe matches
            // on that code or on an empty CYPHCODE. An empty aranan turns off the text search,
            // which otherwise matches item name, item code, recipe code or recipe name without
            // regard to case.
            foreach (var item in new BLL_VW_BOMASTER().GetAll(a => (!string.IsNullOrEmpty(receteYetkiKodu) ? a.CYPHCODE== receteYetkiKodu || a.CYPHCODE == "" : true ) && (urunID == -1 ? true : a.MAINPRODREF == urunID) && (aranan == string.Empty ? true : a.ITEM_NAME.ToLower().Contains(aranan.ToLower()) || a.ITEM_CODE.ToLower().Contains(aranan.ToLower()) || a.CODE.ToLower().Contains(aranan.ToLower()) || a.NAME.ToLower().Contains(aranan.ToLower())) && (receteID > 0 ? a.LOGICALREF == receteID : true)).Take(urunID == -1 ? 20 : 100).ToList().ToList())
            {
                var mk = ReceteMaliyetCalc(item.LOGICALREF);
                var anaMamul = mk.Lines.FirstOrDefault(a => a.LINETYPE == 4);
                // Unit cost divides the total by the main-product line's amount, or by 1 when
                // there is no such line. A total of 50 with a main amount of 5 gives 10.
                double receteMiktar = anaMamul?.AMOUNT ?? 1;
                recetes.Add(new URUN_RECETE { BOMASTER = item, LINES = mk.Lines, TOPLAM_MAALIYET = mk.Total, BIRIM_MAALIYET = mk.Total / receteMiktar });
            }

            return recetes;
        }

        /// <summary>
        /// Each filled gas quantity produces one production run per recipe whose main product is
        /// that gas's stock. Returns true whenever no exception is thrown.
        /// </summary>
        public bool DolumdanUretimFisiOlustur(List<GazDolumUretimOp> uretilecekGazlar)
        {
            foreach (var gaz in uretilecekGazlar)
            {
                foreach (var recete in new BLL_VW_BOMASTER().GetAll(a => a.MAINPRODREF == gaz.STOCKREF).ToList())
                {
                    short kaynakDepoNr = 0;
                    List<VW_001_BOM_LINE> bomlines = new BLL_VW_BOMLINE().GetAll(a => a.BOMMASTERREF == recete.LOGICALREF).OrderBy(o => o.LINETYPE).ToList();
                    foreach (var line in bomlines)
                    {
                        BLL_L_CAPIWHOUSE bl = new BLL_L_CAPIWHOUSE();
                        // Warehouse data is looked up per item; when none is found the line keeps
                        // its own warehouse fields, and kaynakDepoNr keeps the value from the
                        // previous line.
                        var depobul = bl.GetirLat(line.ITEMREF ?? -1);
                        if (depobul != null)
                        {
                            // A LONGITUDE that does not parse as a short sets kaynakDepoNr to 0.
                            short.TryParse(depobul.LONGITUDE, out kaynakDepoNr);
                            line.KaynakDepoNr = depobul.NR;
                            line.HedefDepoNr = 0;
                        }

                        // The main-product line's source warehouse is the last value parsed, taken
                        // from its own lookup if one was found, otherwise from the latest earlier
                        // line.
                        if (line.LINETYPE == 4)
                        {
                            line.KaynakDepoNr = kaynakDepoNr;
                        }
                    }

                    // Passes an empty fiche number, so the recursive step numbers nested fiches
                    // only by suffix. With altUretim null, sub-recipes are not produced.
                    UretimFisiOlustur(recete.LOGICALREF, gaz.AMOUNT, DateTime.Now, "", bomlines, false, null, null, null);
                }
            }

            return true;
        }
        /// <summary>
        /// Quantity miktar is in units of the recipe's line amounts: every line AMOUNT is
        /// multiplied by it. The method always returns 1, not the created header id.
        /// </summary>
        public int UretimFisiOlustur(int bomasterRef, double miktar, DateTime tarih, string fisNo, List<VW_001_BOM_LINE> detaylar, bool tersIslem, short? kaynakDepoNr, short? hedefDepoNr, bool? altUretim)
        {
            short maliyetAtamaTuru = 0;
            var sa = BaseRepository.sistemAyarlari;
            // Without production settings the price assignment type stays 0.
            if (sa.URETIM_AYAR != null)
            {
                maliyetAtamaTuru = sa.URETIM_AYAR.FIYAT_ATAMASI;
            }
            // An empty line list makes the method load the lines of bomasterRef from the view; a
            // non-empty list is used as given and bomasterRef is then ignored.
            if (detaylar.Count <= 0)
            {
                detaylar = new BLL_VW_BOMLINE().GetAll(a => a.BOMMASTERREF == bomasterRef).ToList();
            }
            // islemSayisi must be reset before each run because it drives both the fiche number
            // suffix and the limit on nested production.
            islemSayisi = 0;
            UretimFisiOlusturRecursive(miktar, tarih, fisNo, detaylar, tersIslem, maliyetAtamaTuru, kaynakDepoNr, hedefDepoNr, altUretim);

            return 1;
        }
        /// <summary>
        /// Counts production calls in the current run, across the nesting levels.
        /// </summary>
        private int islemSayisi = 0;
        /// <summary>
        /// Creates one production header and up to three stock fiches (scrap, consumption,
        /// incoming) for detaylar × miktar. Forward (tersIslem false) consumes components and
        /// brings in products; reverse swaps the two. The lines in detaylar are changed in place.
        /// </summary>
        public int UretimFisiOlusturRecursive(double miktar, DateTime tarih, string fisNo, List<VW_001_BOM_LINE> detaylar, bool tersIslem, short maliyetAtamaTuru, short? kaynakDepoNr, short? hedefDepoNr, bool? altUretim)
        {
            // Nested calls get "_n" appended, n being the run's call count so far. For example,
            // with fisNo "AB", the first nested call becomes "AB_1" and its own nested call
            // "AB_1_2".
            if(islemSayisi>0)
            {
                fisNo = fisNo + "_" + islemSayisi.ToString();
            }
            // A number longer than 16 characters is replaced by the first 16 characters of a new
            // GUID, so the original number is lost.
            if(fisNo.Length>16)
            {
                fisNo = Guid.NewGuid().ToString().Substring(0, 16);
            }
            islemSayisi++;
            // The production header is created first; its id links the stock fiches below.
            var anaId = hizliUretimFisiOlustur(detaylar, tersIslem, tarih, fisNo, miktar);
            List<VW_001_BOM_LINE> sarflar = new List<VW_001_BOM_LINE>();
            List<VW_001_BOM_LINE> girisUrunler = new List<VW_001_BOM_LINE>();
            double listTotalTutar = 0;
            // One shared ficheNo ties together the scrap, consumption and incoming fiches of this
            // call.
            string ficheNo = "Urteim" + Guid.NewGuid().ToString().Substring(0, 16);
            if (!tersIslem)
            {
                sarflar = detaylar.Where(a => a.LINETYPE == 0).ToList();
                foreach (var item in sarflar)
                {
                    double birimMaalFiyat = 0;
                    if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.EKLENEN_SON_FIYAT)
                    {
                        birimMaalFiyat = item.SON_SATIN_ALMA_FIYATI;
                    }
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.TANIMLI_FIYAT)
                    {
                        birimMaalFiyat = item.TANIMLI_SATINALMA;
                    }
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.ORTALAMA)
                        birimMaalFiyat = item.ORTALAMA_MALIYET ?? 0;
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.KARMA_MALIYET)
                        birimMaalFiyat = item.KARMA_MALIYET ?? 0;
                    // A positive COSTRATE on the line, such as the one set by ReceteMaliyetCalc,
                    // overrides the price chosen by the setting.
                    if (item.COSTRATE > 0)
                    {
                        birimMaalFiyat = item.COSTRATE.Value;
                    }
                    // For example, a unit price of 4, a line amount of 3 and miktar 10 add 120 to
                    // the total cost.
                    listTotalTutar += birimMaalFiyat * item.AMOUNT.Value * miktar;

                    var anaUrunID = item.ITEMREF.Value;
                    var receteMaster = new BLL_BOMASTER().GetAll(a => a.MAINPRODREF == anaUrunID).FirstOrDefault();
                    if (receteMaster != null)
                    {
                        var uretilenAnaUrunDetayRecete = new BLL_VW_BOMLINE().GetAll(a => a.BOMMASTERREF == receteMaster.LOGICALREF).ToList();
                        // Nesting happens only when altUretim is true and fewer than 5 calls have
                        // run. Because the counter is shared, this limits the whole run to at most
                        // 5 production calls, not the depth alone.
                        if (uretilenAnaUrunDetayRecete.Count > 0 && (altUretim ?? false) && islemSayisi < 5)
                        {
                            // The sub-product is produced in the quantity this recipe consumes,
                            // five minutes earlier than the parent, so its incoming stock is dated
                            // before the consumption.
                            UretimFisiOlusturRecursive(miktar * item.AMOUNT.Value, tarih.AddMinutes(-5), fisNo, uretilenAnaUrunDetayRecete, tersIslem, maliyetAtamaTuru, kaynakDepoNr, hedefDepoNr, true);
                        }
                    }
                }
                // Main products (4) and line types 3 and 2 are brought into stock in forward
                // production.
                girisUrunler = detaylar.Where(a => a.LINETYPE == 4 || a.LINETYPE == 3 || a.LINETYPE == 2).ToList();
            }
            else
            {
                // Reverse production consumes the main product and type 2 lines and brings the
                // components back; its cost is summed from the returned components, with no
                // COSTRATE override and no sub-recipe nesting.
                sarflar = detaylar.Where(a => a.LINETYPE == 4 || a.LINETYPE == 2).ToList();
                girisUrunler = detaylar.Where(a => a.LINETYPE == 0).ToList();
                foreach (var item in girisUrunler)
                {
                    double birimMaalFiyat = 0;
                    if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.EKLENEN_SON_FIYAT)
                    {
                        birimMaalFiyat = item.SON_SATIN_ALMA_FIYATI;
                    }
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.TANIMLI_FIYAT)
                    {
                        birimMaalFiyat = item.TANIMLI_SATINALMA;
                    }
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.ORTALAMA)
                        birimMaalFiyat = item.ORTALAMA_MALIYET ?? 0;
                    else if (maliyetAtamaTuru == (short)STOK_MALIYET_TIPI.KARMA_MALIYET)
                        birimMaalFiyat = item.KARMA_MALIYET ?? 0;
                    listTotalTutar += birimMaalFiyat * item.AMOUNT.Value * miktar;
                }
            }
            double anaMamulMiktar = 1;


            var anaMamul = detaylar.Where(a => a.LINETYPE == 4).FirstOrDefault();
            if (anaMamul != null)
            {
                anaMamulMiktar = anaMamul.AMOUNT.Value;
            }
            if (detaylar.Count <= 0)
            {
                miktar = Math.Round(miktar / anaMamulMiktar, 5);
            }

            List<VW_001_BOM_LINE> sarflist = new List<VW_001_BOM_LINE>();
            // Scrap lines are built from the unscaled amounts, before the consumption and incoming
            // loops below scale AMOUNT by miktar.
            foreach (var sarfurun in detaylar.Where(a => a.SCRAPFACT > 0).ToList())
            {

                // A JSON round trip copies the line, so changing the copy's AMOUNT leaves the
                // original line untouched.
                var sarfturun = JsonConvert.DeserializeObject<VW_001_BOM_LINE>(JsonConvert.SerializeObject(sarfurun, Formatting.Indented));
                // Scrap quantity is AMOUNT × SCRAPFACT / 100 × miktar. An amount of 2, a scrap of
                // 5 and miktar 10 give 1.
                sarfturun.AMOUNT = ((sarfurun.AMOUNT * sarfurun.SCRAPFACT) / 100) * miktar;
                sarflist.Add(sarfturun);
            }
            if (sarflist.Count > 0)
            {
                new BLL_STFICHE().FireFisiEkle(sarflist, fisNo, tarih, anaId, kaynakDepoNr, ficheNo);
            }
            if (sarflar.Count > 0)
            {
                int avz = 0;
                foreach (var item in sarflar)
                {
                    avz++;
                    // AMOUNT is scaled in place on the caller's objects, so the same list passed
                    // again would be scaled twice.
                    item.AMOUNT = item.AMOUNT * miktar;
                    // In reverse production the first consumed line carries the whole computed
                    // cost in all four price fields.
                    if (tersIslem && avz == 1)
                    {

                        item.SON_SATIN_ALMA_FIYATI = listTotalTutar;
                        item.TANIMLI_SATINALMA = listTotalTutar;
                        item.ORTALAMA_MALIYET = listTotalTutar;
                        item.KARMA_MALIYET = listTotalTutar;
                    }
                }
                new BLL_STFICHE().SarfFisiEkle(sarflar, fisNo, tarih, anaId, listTotalTutar, kaynakDepoNr, ficheNo);
            }
            if (girisUrunler.Count > 0)
            {
                int avz = 0;
                foreach (var item in girisUrunler)
                {
                    avz++;
                    item.AMOUNT = item.AMOUNT * miktar;
                    // In forward production only the first incoming line in list order gets a unit
                    // cost, equal to the total cost divided by its scaled amount. A total of 120
                    // over 10 units gives 12.
                    if (tersIslem == false && avz == 1)
                    {

                        item.SON_SATIN_ALMA_FIYATI = listTotalTutar / (item.AMOUNT ?? 1);
                        item.TANIMLI_SATINALMA = listTotalTutar / (item.AMOUNT ?? 1);
                        item.ORTALAMA_MALIYET = listTotalTutar / (item.AMOUNT ?? 1);
                        item.KARMA_MALIYET = listTotalTutar / (item.AMOUNT ?? 1);
                    }
                }
                new BLL_STFICHE().UretimdenGirisFisiEkle(girisUrunler, fisNo, tarih, anaId, listTotalTutar, hedefDepoNr, ficheNo);
            }
            return anaId;
        }
        /// <summary>
        /// Deletes the master by a key-only entity, then batch-deletes its lines by BOMMASTERREF in
        /// a separate context.
        /// </summary>
        public void ReceteSil(int receteID)
        {
            A_MODEL db = new A_MODEL(BaseRepository.conStr);
            new BLL_BOMASTER().Delete(new LG_001_BOMASTER() { LOGICALREF = receteID });
            EFBatchOperation.For(db, db.LG_001_BOMLINE).Where(b => b.BOMMASTERREF == receteID).Delete();
        }

        /// <summary>
        /// Writes the quick-production header from the main-product lines (LINETYPE 4) and one
        /// production line per component (LINETYPE 0), scaled by miktar. Returns the header's
        /// LOGICALREF.
        /// </summary>
        public int hizliUretimFisiOlustur(List<VW_001_BOM_LINE> detaylar, bool tersIslem, DateTime tarih, string fisNo, double miktar)
        {
            double anaMamulMiktar = 1;
            var anaMamul = detaylar.Where(a => a.LINETYPE == 4).FirstOrDefault();
            if (anaMamul != null)
            {
                anaMamulMiktar = anaMamul.AMOUNT.Value;
            }
            if (detaylar.Count <= 0)
            {
                miktar = Math.Round(miktar / anaMamulMiktar, 5);
            }
            // A single header object is used for every main-product line, so the component lines
            // below refer to the ITEMREF and LOGICALREF left on it by the last one. With no
            // main-product line, no header is added.
            LG_001_01_QPRODUCT QPC = new LG_001_01_QPRODUCT();
            foreach (var urun in detaylar.Where(a => a.LINETYPE == 4).ToList())
            {
                QPC.AMOUNT = urun.AMOUNT * miktar;
                QPC.FICHENO = Guid.NewGuid().ToString().Substring(0, 12);
                // The round trip through the short date string drops the time of day from DATE_.
                QPC.DATE_ = DateTime.Parse(tarih.ToShortDateString());
                QPC.FTIME = Ortak.ZamanGetir(tarih);
                QPC.SPECODE = "";
                QPC.CYPHCODE = "";
                QPC.ITEMREF = urun.ITEMREF;
                QPC.UOMREF = urun.UOMREF;
                QPC.USETREF = urun.USREF;
                QPC.UINFO1 = urun.UINFO1;
                QPC.UINFO2 = urun.UINFO2;
                QPC.UINFO3 = urun.UINFO3;
                QPC.UINFO4 = urun.UINFO4;
                QPC.UINFO5 = urun.UINFO5;
                QPC.UINFO6 = urun.UINFO6;
                QPC.UINFO7 = urun.UINFO7;
                QPC.UINFO8 = urun.UINFO8;
                QPC.ORDERREF = 0;
                QPC.SOURCEINDEX = 0;
                QPC.CAPIBLOCK_CREATEDBY = 1;
                QPC.CAPIBLOCK_CREADEDDATE = DateTime.Now;
                QPC.CAPIBLOCK_CREATEDHOUR = 0;
                QPC.CAPIBLOCK_CREATEDMIN = 0;
                QPC.CAPIBLOCK_CREATEDSEC = 0;
                QPC.CAPIBLOCK_MODIFIEDBY = 0;
                QPC.CAPIBLOCK_MODIFIEDHOUR = 0;
                QPC.CAPIBLOCK_MODIFIEDMIN = 0;
                QPC.CAPIBLOCK_MODIFIEDSEC = 0;
                QPC.SITEID = 0;
                QPC.RECSTATUS = 0;
                QPC.ORGLOGICREF = 0;
                QPC.WFSTATUS = 0;
                // Production type 2 marks reverse production and 1 forward.
                QPC.PRODTYPE = tersIslem ? short.Parse("2") : short.Parse("1");
                QPC.LOSTFACTOR = urun.SCRAPFACT;
                QPC.PROJECTREF = 0;
                QPC.DEPARTMENT = 0;
                QPC.CALCOPTION = 0;
                QPC.APPROVE = 0;
                QPC.GUID = Guid.NewGuid().ToString().ToUpper();
                QPC.PRINTCNT = 0;
                new BLL_QPRODUCT().Add(QPC);
            }
            // Component lines are numbered from 1 in the order they appear in detaylar.
            short sira = 0;
            foreach (var urun in detaylar.Where(a => a.LINETYPE == 0).ToList())
            {
                sira++;
                LG_001_01_QPRODLINE QPL = new LG_001_01_QPRODLINE();
                QPL.AMNT = urun.AMOUNT * miktar;
                // The card type is read from the item record of each component, one query per
                // line.
                QPL.CARDTYPE = new BLL_ITEMS().GetAll(a=>a.LOGICALREF==urun.ITEMREF).Select(a => a.CARDTYPE).FirstOrDefault();
                QPL.DEPARTMENT = 0;
                QPL.LINENO_ = sira;
                QPL.LOSTFACTOR =  urun.SCRAPFACT;
                QPL.MAINCREF = QPC.ITEMREF;
                QPL.PERC = 0;
                QPL.PRICE = 0;
                QPL.QPROFCREF = QPC.LOGICALREF;
                QPL.SOURCEINDEX = 0;
                QPL.STCREF = urun.ITEMREF; 
                QPL.UOMREF =urun.UOMREF;
                QPL.VRNTREF = urun.VARIANTREF == null ? 0 : urun.VARIANTREF;
                new BLL_QPRODLINE().Add(QPL);
            }
            // This is the value read from the header object after its Add call, and
            // UretimFisiOlusturRecursive passes it on as anaId.
            return QPC.LOGICALREF;
        }

        /// <summary>
        /// One recipe header inside a grouped sales entry.
        /// </summary>
        public class ReceteBaslik
        {
            public string BOMCODE { get; set; }
            public string BOMNAME { get; set; }
            public int BOMREF { get; set; }
            public string BOMSPECODE { get; set; }
            public double? RECETE_MIKTAR { get; set; }
            public double? UINFO1 { get; set; }
            public double? UINFO2 { get; set; }
        }
        /// <summary>
        /// One entry per sold stock, with every recipe met for it and the lines of those recipes
        /// put together.
        /// </summary>
        public class SatisListesiReceteGruplu
        {
            public string CODE { get; set; }
            public double? MIKTAR { get; set; }
            public string NAME { get; set; }
            public string NAME3 { get; set; }
            public int? STOCKREF { get; set; }
            public double? ANABIRIMMIKTAR { get; set; }
            public List<ReceteBaslik> RECETE_BASLIK { get; set; }
            public List<VW_001_BOM_LINE> RECETE_DETAYLARI { get; set; }
            
        }

        /// <summary>
        /// Builds a production list from sales lines dated from tarih1 to tarih2 inclusive; depoNr
        /// -1 takes every warehouse, any other value only lines with that SOURCEINDEX.
        /// </summary>
        public List<SatisListesiReceteGruplu> SatistanUretimListesi(DateTime tarih1, DateTime tarih2, short depoNr)
        {
            A_MODEL da = new A_MODEL(BaseRepository.conStr);
            // The rows are grouped twice on the same fields, so each distinct combination of
            // recipe and product fields ends up as one row whose ANABIRIMMIKTAR is the sum over
            // its group.
            var list = da.VW_001_01_STLINE_WITH_BOMASTER.Where(a => a.DATE_ >= tarih1 && a.DATE_ <= tarih2 && (depoNr == -1 ? true : a.SOURCEINDEX == depoNr)).ToList().
                GroupBy(c => new { c.BOMCODE, c.BOMNAME, c.BOMREF, c.BOMSPECODE, c.BOMSPECODE2, c.RECETE_MIKTAR, c.CODE, c.MIKTAR, c.NAME, c.NAME3, c.STOCKREF, c.UINFO1, c.UINFO2 }).ToList().Select(gcs => new VW_001_01_STLINE_WITH_BOMASTER()
                {
                    BOMCODE = gcs.Key.BOMCODE,
                    BOMNAME = gcs.Key.BOMNAME,
                    BOMREF = gcs.Key.BOMREF,
                    BOMSPECODE = gcs.Key.BOMSPECODE,
                    BOMSPECODE2 = gcs.Key.BOMSPECODE2,
                    RECETE_MIKTAR = gcs.Key.RECETE_MIKTAR,
                    CODE = gcs.Key.CODE,
                    MIKTAR = gcs.Key.MIKTAR,
                    NAME = gcs.Key.NAME,
                    NAME3 = gcs.Key.NAME3,
                    STOCKREF = gcs.Key.STOCKREF,
                    UINFO1 = gcs.Key.UINFO1,
                    UINFO2 = gcs.Key.UINFO2,
                    ANABIRIMMIKTAR = gcs.Sum(a => a.ANABIRIMMIKTAR)
                }).ToList().GroupBy(c => new { c.BOMCODE, c.BOMNAME, c.BOMREF, c.BOMSPECODE, c.BOMSPECODE2, c.RECETE_MIKTAR, c.UINFO1, c.UINFO2, c.MIKTAR, c.CODE, c.NAME, c.NAME3, c.STOCKREF }).ToList().Select(gcs => new VW_001_01_STLINE_WITH_BOMASTER()
                {
                    BOMCODE = gcs.Key.BOMCODE,
                    BOMNAME = gcs.Key.BOMNAME,
                    BOMREF = gcs.Key.BOMREF,
                    BOMSPECODE = gcs.Key.BOMSPECODE,
                    BOMSPECODE2 = gcs.Key.BOMSPECODE2,
                    RECETE_MIKTAR = gcs.Key.RECETE_MIKTAR,
                    UINFO1 = gcs.Key.UINFO1,
                    UINFO2 = gcs.Key.UINFO2,
                    CODE = gcs.Key.CODE,
                    MIKTAR = gcs.Key.MIKTAR,
                    NAME = gcs.Key.NAME,
                    NAME3 = gcs.Key.NAME3,
                    STOCKREF = gcs.Key.STOCKREF,
                    ANABIRIMMIKTAR = gcs.Sum(a => a.ANABIRIMMIKTAR)
                }).ToList();
            // Rows are merged by STOCKREF into one entry per stock.
            var guruplanmislist = new List<SatisListesiReceteGruplu>();
            foreach (var item in list)
            {
                // A stock seen before gets another recipe header and that recipe's lines appended;
                // the Remove and Add pair moves the entry to the end of the list.
                var stokilkmi = guruplanmislist.Where(a => a.STOCKREF == item.STOCKREF).FirstOrDefault();
                if (stokilkmi != null)
                {
                    guruplanmislist.Remove(stokilkmi);
                    var ReceteBaslik = new ReceteBaslik();
                    ReceteBaslik.BOMCODE = item.BOMCODE;
                    ReceteBaslik.BOMNAME = item.BOMNAME;
                    ReceteBaslik.BOMREF = item.BOMREF;
                    ReceteBaslik.BOMSPECODE = item.BOMSPECODE;
                    ReceteBaslik.RECETE_MIKTAR = item.RECETE_MIKTAR;
                    ReceteBaslik.UINFO1 = item.UINFO1;
                    ReceteBaslik.UINFO2 = item.UINFO2;
                    stokilkmi.RECETE_BASLIK.Add(ReceteBaslik);
                    var detaylistesi = da.VW_001_BOM_LINE.Where(a => a.BOMMASTERREF == ReceteBaslik.BOMREF).ToList();
                    stokilkmi.RECETE_DETAYLARI.AddRange(detaylistesi);
                    guruplanmislist.Add(stokilkmi);
                }
                else
                {
                    SatisListesiReceteGruplu urungrubu = new SatisListesiReceteGruplu();
                    urungrubu.RECETE_BASLIK = new List<ReceteBaslik>();
                    urungrubu.RECETE_DETAYLARI = new List<VW_001_BOM_LINE>();
                    var ReceteBaslik = new ReceteBaslik();
                    ReceteBaslik.BOMCODE = item.BOMCODE;
                    ReceteBaslik.BOMNAME = item.BOMNAME;
                    ReceteBaslik.BOMREF = item.BOMREF;
                    ReceteBaslik.BOMSPECODE = item.BOMSPECODE;
                    ReceteBaslik.RECETE_MIKTAR = item.RECETE_MIKTAR;
                    ReceteBaslik.UINFO1 = item.UINFO1;
                    ReceteBaslik.UINFO2 = item.UINFO2;
                    urungrubu.RECETE_BASLIK.Add(ReceteBaslik);
                    // Quantity and product fields come from the first row of the stock; the
                    // ANABIRIMMIKTAR of later rows for the same stock is not added to it.
                    urungrubu.ANABIRIMMIKTAR = item.ANABIRIMMIKTAR;
                    urungrubu.CODE = item.CODE;
                    urungrubu.MIKTAR = item.MIKTAR;
                    urungrubu.NAME = item.NAME;
                    urungrubu.NAME3 = item.NAME3;
                    urungrubu.STOCKREF = item.STOCKREF;

                    // The recipe lines are loaded with one query per row, so a stock with two
                    // recipes ends up with both recipes' lines in one list.
                    var detaylistesi = da.VW_001_BOM_LINE.Where(a => a.BOMMASTERREF == ReceteBaslik.BOMREF).ToList();
                    urungrubu.RECETE_DETAYLARI.AddRange(detaylistesi);
                    guruplanmislist.Add(urungrubu);
                }
            }

            return guruplanmislist;
        }
        
    }
}
