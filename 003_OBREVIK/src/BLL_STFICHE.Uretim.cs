/*
 * Records production stock slips in two ways, chosen by `sistemAyarlari.LOGO_MODEL`. When it is 1,
 * a header is built through `StokFisiEkle` and lines through `BLL_STLINE`; otherwise the work is
 * sent to `BLL_REST_SERVIS`. `FireFisiEkle`, `SarfFisiEkle` and `UretimdenGirisFisiEkle` create
 * slips with transaction codes 11, 12 and 13 from recipe lines. Once a 12 and a 13 slip exist
 * under the same fiche number, `UretimBaglantilariOlustur` cross-links them and their lines. The
 * other methods consume demand lines, bulk-insert prepared slips, apply control fields, and look
 * up a code-13 slip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVEREX.Entities.Objects;
using System.Data.Entity;
using System.Data.SqlClient;
using MELVEREX.Entities;
using MELVEREX.Model;
using Newtonsoft.Json;

namespace OBREVIK
{
    public partial class BLL_STFICHE : BllBaseAbstract<LG_001_01_STFICHE>
    {
        public void TalepFisiKarsila(List<LS_SiparisDetay> detaylar)
        {
            // Tracks whether any line qualified, so the demand header status is refreshed at most
            // once per call rather than once per line.
            bool hasChanged = false;
            foreach (var item in detaylar)
            {
                // Only lines tied to a demand line and carrying a positive amount update demand
                // movements; all other lines are ignored.
                if (item.DEMAND_LINE_REF > 0)
                {
                    if (item.AMOUNT > 0)
                    {
                        hasChanged = true;
                        new BLL_TALEP_HAREKET().TalepHareketGuncelle(item);
                    }
                }
            }

            if (hasChanged)
            {
                // Only the first qualifying line's `DEMAND_LINE_REF` is passed, so one status
                // refresh covers the whole batch.
                new BLL_TALEP().FisDurumGuncelle(detaylar.First(a => a.DEMAND_LINE_REF > 0 && a.AMOUNT > 0).DEMAND_LINE_REF.GetValueOrDefault());
            }
        }

        /// <summary>
        /// Üretim fiş bilgisi ve detaylarını ekleme işlemi
        /// </summary>
        public BelgeKayitSonuc UretimFisleriEkle(List<_STFICHE_WTIH_DETAILS> stokFisleriVeDetaylari)
        {
            // All three result lists start empty, so callers can read them without null checks
            // even when nothing is inserted.
            BelgeKayitSonuc sonuc = new BelgeKayitSonuc();
            sonuc.EklenemeyenKayitlar = new List<int>();
            sonuc.EklenenKayitlar = new List<int>();
            sonuc.VarOlanKayıtlar = new List<int>();

            List<string> eklenecekStokFisiFisNumaralari = stokFisleriVeDetaylari.Select(a => a.STFICHE.FICHENO).ToList();
            // Fetches existing slips for every incoming fiche number in one query; the exact match
            // on fiche number plus transaction code happens in memory below.
            List<LG_001_01_STFICHE> varOlanStokFisiList = new BLL_STFICHE().GetAll(a => eklenecekStokFisiFisNumaralari.Contains(a.FICHENO)).ToList();

            foreach (var item in stokFisleriVeDetaylari)
            {
                // Entries with no lines are skipped and do not appear in any result list.
                if (item.STLINE.Count > 0)
                {
                    var stokFisi = item.STFICHE;
                    // A duplicate needs both the same `FICHENO` and the same `TRCODE`, so the same
                    // number under another code is still inserted.
                    var varOlanStokFis = varOlanStokFisiList.Where(a => a.FICHENO == stokFisi.FICHENO && a.TRCODE == stokFisi.TRCODE).ToList();

                    // Captured before `Add`, so the ids recorded in the result lists are the
                    // `LOGICALREF` values the caller supplied.
                    var stokFisiId = stokFisi.LOGICALREF;

                    if (varOlanStokFis.Count < 1)
                    {
                        bool fisEklendi = new BLL_STFICHE().Add(stokFisi);
                        if (fisEklendi)
                        {
                            // `Distinct` relies on the line type's own equality. Each line is then
                            // inserted one at a time, with no shared transaction in this method.
                            foreach (var satir in item.STLINE.Distinct().ToList())
                            {
                                // Read after `Add`, so each line takes whatever `LOGICALREF` the
                                // header holds once it has been added.
                                satir.STFICHEREF = stokFisi.LOGICALREF;
                                new BLL_STLINE().Add(satir);
                            }

                            sonuc.EklenenKayitlar.Add(stokFisiId);
                        }
                    }
                    else
                    {
                        sonuc.VarOlanKayıtlar.Add(stokFisiId);
                    }
                }
            }

            return sonuc;
        }


        public void FireFisiEkle(List<VW_001_BOM_LINE> receteDetaylari, string fisNo, DateTime tarih, int? hizliUretimId, short? hedefDepoNr,string docode)
        {
            // Stays 0 when no production settings exist; a passed `hedefDepoNr` overrides the
            // configured raw-material warehouse.
            short depoNr = 0;
            //WEB REST SERVİSLER LOGO REST VERSİYONIN ÇALIŞIP ÇALIŞMIGINA BAKAR 0 DA ÇALIŞIYOR 1 DE ÇALIŞMIYOR
            if (MELVEREX.BaseRepository.sistemAyarlari.LOGO_MODEL == 1)
            {
                // Loads settings through `BLL_MMX_SETTING`, whereas the sibling methods read the
                // cached `sistemAyarlari`.
                var ayar = new BLL_MMX_SETTING().SistemAyariGetir();
                if (ayar.URETIM_AYAR != null)
                {
                    depoNr = hedefDepoNr == null ? ayar.URETIM_AYAR.HAMMADDE_DEPOSU : hedefDepoNr.Value;
                }
                // This order-shaped header only carries metadata into `StokFisiEkle`. Its
                // `FICHENO` is a 16-character slice of a dashless GUID, while the slip itself
                // receives `fisNo`. All totals are zero.
                LS_Siparis ls_Siparis = new LS_Siparis
                {
                    DATE_ = tarih,
                    FICHENO = Guid.NewGuid().ToString().Replace("-", "").Substring(0, 16),
                    CLIENTREF = 0,
                    ADDDISCOUNTS = 0,
                    TOTALDISCOUNTS = 0,
                    TOTALDISCOUNTED = 0,
                    TOTALVAT = 0,
                    GROSSTOTAL = 0,
                    NETTOTAL = 0,
                    GENEXP1 = "",
                    GENEXP2 = "",
                    GENEXP3 = "",
                    SALESMANREF = 0,
                    DOCODE = docode
                };

                _ORDERFICHE_WITH_DETAILS resitNumara = new _ORDERFICHE_WITH_DETAILS();
                resitNumara.ORDER_FICHE = ls_Siparis;
                resitNumara.ORDER_DETAILS = new List<LS_SiparisDetay>();



                // Code 11 here matches the code given to each line and to the REST call.
                LG_001_01_STFICHE stokFisi = StokFisiEkle(resitNumara, fisNo, "", 3, 3, 0, 0, 0, 11, depoNr, 0, 3, 0, 0, 0, 0, hizliUretimId: hizliUretimId);

                var SiraNo = 0;
                foreach (var item in receteDetaylari)
                {
                    // Numbering starts at 1. `Int16.Parse` throws an overflow past 32767 lines.
                    SiraNo = SiraNo + 1;
                    new BLL_STLINE().StokHareketEkleUretim(item, Int16.Parse(SiraNo.ToString()), stokFisi.LOGICALREF, 0, 0, 0, 0, 0, 11, depoNr, 0, 4, 0, 4, tarih, hizliUretimId);
                }
            }
            else
            {
                //LOGO REST VERSİYONU BURAYA GIRIYOR
                var serviscevap = new BLL_REST_SERVIS().UretimFisiOlustur(receteDetaylari, 11, hedefDepoNr.GetValueOrDefault(), tarih, fisNo);
                // Any `Sonuc` other than 1 is raised as an exception with no message, so the
                // caller cannot see the service's reply.
                if (serviscevap.Sonuc != 1)
                {
                    throw new Exception();
                }
            }

        }

        public void UretimdenGirisFisiEkle(List<VW_001_BOM_LINE> receteDetaylari, string ficheNo, DateTime tarih, int? hizliUretimId, double toplamMaaliyet, short? kaynakDepoNr,string docode)
        {

            //WEB REST SERVİSLER LOGO REST VERSİYONIN ÇALIŞIP ÇALIŞMIGINA BAKAR 0 DA ÇALIŞIYOR 1 DE ÇALIŞMIYOR
            if (MELVEREX.BaseRepository.sistemAyarlari.LOGO_MODEL == 1)
            {
                // Falls back to the configured production-entry warehouse only when `kaynakDepoNr`
                // is null; without production settings it stays 0.
                short depoNr = 0;
                var ayar = MELVEREX.BaseRepository.sistemAyarlari;
                if (ayar.URETIM_AYAR != null)
                {
                    depoNr = kaynakDepoNr == null ? ayar.URETIM_AYAR.URETIMDEN_GIRIS_DEPOSU : kaynakDepoNr.Value;
                }

                string aciklama = "";
                // `GENEXP3` takes the first recipe row's `FORMULA`, or an empty string for an
                // empty list.
                if (receteDetaylari.Count > 0)
                {
                    aciklama = receteDetaylari[0].FORMULA;
                }
                // Unlike the scrap slip, this header uses the caller's fiche number and carries
                // `toplamMaaliyet` as both gross and net total.
                LS_Siparis ls_Siparis = new LS_Siparis
                {
                    DATE_ = tarih,
                    FICHENO = ficheNo,
                    CLIENTREF = 0,
                    ADDDISCOUNTS = 0,
                    TOTALDISCOUNTS = 0,
                    TOTALDISCOUNTED = 0,
                    TOTALVAT = 0,
                    GROSSTOTAL = toplamMaaliyet,
                    NETTOTAL = toplamMaaliyet,
                    GENEXP1 = "",
                    GENEXP2 = "",
                    GENEXP3 = aciklama,
                    SALESMANREF = 0,
                    DOCODE = docode
                };

                _ORDERFICHE_WITH_DETAILS resitNumara = new _ORDERFICHE_WITH_DETAILS();
                resitNumara.ORDER_FICHE = ls_Siparis;
                resitNumara.ORDER_DETAILS = new List<LS_SiparisDetay>();


                // Code 13 is the same value that `UretimBaglantilariOlustur` and `uretimFisiGetir`
                // search for.
                LG_001_01_STFICHE stokFisi = StokFisiEkle(resitNumara, ficheNo, "", 3, 1, 0, 0, 0, 13, depoNr, 0, 3, 0, 0, 0, 0, hizliUretimId: hizliUretimId);

                var SiraNo = 0;
                foreach (var item in receteDetaylari)
                {
                    SiraNo = SiraNo + 1;

                    // For `LINETYPE` 2 rows, all four cost fields are zeroed before insertion. The
                    // caller's recipe objects are changed in place, so later use of the same list
                    // sees zeros.
                    if (item.LINETYPE == 2)
                    {
                        item.KARMA_MALIYET = 0;
                        item.ORTALAMA_MALIYET = 0;
                        item.SON_SATIN_ALMA_FIYATI = 0;
                        item.TANIMLI_SATINALMA = 0;
                    }

                    // Every line shares the slip's `LOGICALREF`, the resolved warehouse and
                    // `tarih`.
                    new BLL_STLINE().StokHareketEkleUretim(item, Int16.Parse(SiraNo.ToString()), stokFisi.LOGICALREF, 0, 0, 0, 0, 0, 13, depoNr, 0, 1, 0, 4, tarih, hizliUretimId);
                }
            }
            else
            {
                //LOGO REST VERSİYONU BURAYA GIRIYOR
                var serviscevap = new BLL_REST_SERVIS().UretimFisiOlustur(receteDetaylari, 13, kaynakDepoNr.GetValueOrDefault(), tarih, ficheNo);
                if (serviscevap.Sonuc != 1)
                {
                    throw new Exception();
                }
            }


        }

        public void SarfFisiEkle(List<VW_001_BOM_LINE> receteDetaylari, string ficheNo, DateTime tarih, int? hizliUretimId, double toplamMaliyet, short? hedefDepoNr,string docode)
        {
            short depoNr = 0;
            //WEB REST SERVİSLER LOGO REST VERSİYONIN ÇALIŞIP ÇALIŞMIGINA BAKAR 0 DA ÇALIŞIYOR 1 DE ÇALIŞMIYOR
            if (MELVEREX.BaseRepository.sistemAyarlari.LOGO_MODEL == 1)
            {
                // Same warehouse rule as `FireFisiEkle`: an explicit `hedefDepoNr` wins, otherwise
                // the raw-material warehouse, otherwise 0.
                var ayar = MELVEREX.BaseRepository.sistemAyarlari;
                if (ayar.URETIM_AYAR != null)
                {
                    depoNr = hedefDepoNr == null ? ayar.URETIM_AYAR.HAMMADDE_DEPOSU : hedefDepoNr.Value;
                }
                string aciklama = "";
                if (receteDetaylari.Count > 0)
                {
                    aciklama = receteDetaylari[0].FORMULA;
                }

                LS_Siparis ls_Siparis = new LS_Siparis
                {
                    DATE_ = tarih,
                    FICHENO = ficheNo,
                    CLIENTREF = 0,
                    ADDDISCOUNTS = 0,
                    TOTALDISCOUNTS = 0,
                    TOTALDISCOUNTED = 0,
                    TOTALVAT = 0,
                    GROSSTOTAL = toplamMaliyet,
                    NETTOTAL = toplamMaliyet,
                    GENEXP1 = "",
                    GENEXP2 = "",
                    GENEXP3 = aciklama,
                    SALESMANREF = 0,
                    DOCODE = docode
                };

                _ORDERFICHE_WITH_DETAILS resitNumara = new _ORDERFICHE_WITH_DETAILS();
                resitNumara.ORDER_FICHE = ls_Siparis;
                resitNumara.ORDER_DETAILS = new List<LS_SiparisDetay>();


                // Code 12 pairs with the code-13 slip that `UretimBaglantilariOlustur` looks for
                // under the same `ficheNo`.
                LG_001_01_STFICHE stokFisi = StokFisiEkle(resitNumara, ficheNo, "", 3, 3, 0, 0, 0, 12, depoNr, 0, 3, 0, 0, 0, 0, hizliUretimId: hizliUretimId);

                var SiraNo = 0;
                foreach (var item in receteDetaylari)
                {
                    SiraNo = SiraNo + 1;
                    new BLL_STLINE().StokHareketEkleUretim(item, Int16.Parse(SiraNo.ToString()), stokFisi.LOGICALREF, 0, 0, 0, 0, 0, 12, depoNr, 0, 4, 0, 4, tarih, hizliUretimId);
                }
            }
            else
            {
                //LOGO REST VERSİYONU BURAYA GIRIYOR
                var serviscevap = new BLL_REST_SERVIS().UretimFisiOlustur(receteDetaylari, 12, hedefDepoNr.GetValueOrDefault(), tarih, ficheNo);
                if (serviscevap.Sonuc != 1)
                {
                    // Unlike the other two REST branches, the failure message carries the
                    // serialized service response.
                    throw new Exception(JsonConvert.SerializeObject(serviscevap));
                }
            }

        }

        public void UretimBaglantilariOlustur(string ficheNo)
        {
            // Picks up both halves of a production pair by fiche number. If several slips share a
            // code, the last one seen wins in the id variables below.
            var stokFisList = new BLL_STFICHE().GetAll(a => a.FICHENO == ficheNo && (a.TRCODE == 12 || a.TRCODE == 13)).ToList();

            // Both ids stay -1 when the matching slip code is absent, and lines then receive -1 as
            // their related reference.
            int sarfFisiId = -1;
            int uretimdenGirisFisiId = -1;

            foreach (var f in stokFisList)
            {
                // Both slips are marked as transfers. Each slip's `RELTRANSFCREF` points to the
                // first slip of the opposite code, when one exists.
                f.FROMTRANSFER = 1;
                if (f.TRCODE == 12)
                {
                    var urtm = stokFisList.Where(a => a.TRCODE == 13).FirstOrDefault();
                    if (urtm != null)
                        f.RELTRANSFCREF = urtm.LOGICALREF;
                    // Despite its name, this variable receives the code-12 slip's own ref. Below,
                    // it becomes the related reference for code-13 lines.
                    uretimdenGirisFisiId = f.LOGICALREF;
                }
                else if (f.TRCODE == 13)
                {
                    var srf = stokFisList.Where(a => a.TRCODE == 12).FirstOrDefault();
                    if (srf != null)
                        f.RELTRANSFCREF = srf.LOGICALREF;
                    // Holds the code-13 slip's ref, which code-12 lines receive below. For
                    // example, with slip 12 at ref 500 and slip 13 at ref 501, code-12 lines get
                    // 501 and code-13 lines get 500.
                    sarfFisiId = f.LOGICALREF;
                }
                new BLL_STFICHE().Update(f);
            }

            var stokFisIdList = stokFisList.Select(a => a.LOGICALREF).ToList();
            // Loads the lines of every matched slip in one query, after the headers have been
            // updated.
            var stokHaraketList = new BLL_STLINE().GetAll(a => stokFisIdList.Contains(a.STFICHEREF.Value)).ToList();
            foreach (var stk in stokHaraketList)
            {
                // Each line is flagged with `COSTRATE` 1 and as a transfer before it is linked to
                // the opposite slip.
                stk.COSTRATE = 1;
                stk.FROMTRANSFER = 1;
                if (stk.TRCODE == 12)
                {
                    stk.RELTRANSFCREF = sarfFisiId;
                }
                else if (stk.TRCODE == 13)
                {
                    stk.RELTRANSFCREF = uretimdenGirisFisiId;
                }
                new BLL_STLINE().Update(stk);
            }
        }

        public void StokFisKontrol(int logicalRef, int islemTuru, string specode, string docode, string aciklama, int kalemAktarimiYapilacak, string aciklama2 = "", string aciklama3 = "", string aciklama4 = "", string aciklama5 = "", string aciklama6 = "")
        {
            // An unknown `logicalRef` makes the whole method a no-op.
            var stokFis = new BLL_STFICHE().GetAll(a => a.LOGICALREF == logicalRef).FirstOrDefault();
            if (stokFis != null)
            {
                // KONTROL ALANINA GIRECEK ALANLAR
                stokFis.SPECODE = specode;
                // `SPECODE` and `DOCODE` are always overwritten, even with empty values. The six
                // description fields change only when a non-empty value is given.
                stokFis.DOCODE = docode;
                if (!string.IsNullOrEmpty(aciklama))
                    stokFis.GENEXP1 = aciklama;

                if (!string.IsNullOrEmpty(aciklama2))
                    stokFis.GENEXP2 = aciklama2;

                if (!string.IsNullOrEmpty(aciklama3))
                    stokFis.GENEXP3 = aciklama3;

                if (!string.IsNullOrEmpty(aciklama4))
                    stokFis.GENEXP4 = aciklama4;

                if (!string.IsNullOrEmpty(aciklama5))
                    stokFis.GENEXP5 = aciklama5;

                if (!string.IsNullOrEmpty(aciklama6))
                    stokFis.GENEXP6 = aciklama6;


                new BLL_STFICHE().Update(stokFis);

                // For `islemTuru` 2, the control is pushed to the invoice the slip references
                // instead of to its lines, and the line-transfer flag is ignored.
                if (islemTuru == 2)
                {
                    var fatura = new BLL_INVOICE().GetAll(a => a.LOGICALREF == stokFis.INVOICEREF).FirstOrDefault();
                    if (fatura != null)
                    {
                        fatura.SPECODE = specode;
                        // Marks the invoice as controlled and copies the same special code onto
                        // it.
                        fatura.CONTROLINFO = 1;
                        new BLL_INVOICE().Update(fatura);
                    }
                }
                else
                {
                    // Line transfer happens only for non-invoice operations when explicitly
                    // requested with 1.
                    if (kalemAktarimiYapilacak == 1)
                    {
                        var stokHaraketiListe = new BLL_STLINE().GetAll(a => a.STFICHEREF == logicalRef).ToList();
                        foreach (var item in stokHaraketiListe)
                        {
                            // Each line's amount is written into its special code as text, e.g. an
                            // amount of 12.5 becomes "12.5" under the current culture's
                            // formatting.
                            item.SPECODE = item.AMOUNT.ToString();
                            new BLL_STLINE().Update(item);
                        }
                    }
                }
            }
        }


        public LG_001_01_STFICHE uretimFisiGetir(List<int> uretimIdList)
        {
            // Returns the first code-13 slip whose `QPRODFCREF` is in the list, or null when none
            // match or the list is empty.
            var stokFis = new BLL_STFICHE().GetAll(a => uretimIdList.Contains(a.QPRODFCREF.Value) && a.TRCODE == 13).FirstOrDefault();
            return stokFis;
        }
    }
}
