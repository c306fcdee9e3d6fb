/*
 * Returns customer-account service points from VW_CARIKART_HIZMET_NOKTASI for a region and the
 * other regions BLL_BOLGE lists with it, keeps only package IDs 1 to 3, and then narrows them to
 * those open right now. Both GetirBolgeID overloads fetch candidate rows and pass them to
 * AcikHizmetNoktalari. That method, like FirmaAcikKontrol for a single account, reads each
 * account's parameter record. Working type 1 checks today's working-hours row against the current
 * time, and any other type relies on the DURUM flag. FirmaMinTutarSorgu walks the same region list
 * and returns the first row for the account.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using GALROTRO.Business;
using OBVOTIX;
using OBVOTIX.Entities;
using OBVOTIX.Model;

namespace GALROTRO.View
{
    public class BLL_VIEW_CARIKART_HIZMET_NOKTASI : BllBaseAbstract<VW_CARIKART_HIZMET_NOKTASI>
    {
        public List<VW_CARIKART_HIZMET_NOKTASI> GetirBolgeID(int bolgeID, int take)
        {
            var bolgeler = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(bolgeID, true);
            var bolgeIDList = bolgeler.Select(a => (int)a.ID).ToList();
            // Take(take) limits the candidates before the open filter runs, so the result can be
            // shorter than take: if take is 10 and 4 of the rows are closed, 6 come back.
            var hizmetNoktalariStand = new BLL_VIEW_CARIKART_HIZMET_NOKTASI().GetAll(a => bolgeIDList.Contains((int)a.YER_ID) && (a.UYGULAMA_PAKET_ID == 1 || a.UYGULAMA_PAKET_ID == 2 || a.UYGULAMA_PAKET_ID == 3)).Take(take).ToList();
            List<VW_CARIKART_HIZMET_NOKTASI> tumHizmetNoktalari = hizmetNoktalariStand;

            List<VW_CARIKART_HIZMET_NOKTASI> acikHizmetNoktalari = AcikHizmetNoktalari(tumHizmetNoktalari);

            return acikHizmetNoktalari;
        }
        
        /// <summary>
        /// Returns an empty new entity rather than null when no region in the list has a row for
        /// the account.
        /// </summary>
        public VW_CARIKART_HIZMET_NOKTASI FirmaMinTutarSorgu(int CARIKART_ID, int YER_ID)
        {
            int YerId = YER_ID;
            VW_CARIKART_HIZMET_NOKTASI list = new VW_CARIKART_HIZMET_NOKTASI();
            var bolgeler = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(YerId, true);

            // Regions are tried in the order the region list returns them, with one query each,
            // and the loop stops at the first region that has a match.
            foreach (var item in bolgeler)
            {
                List<VW_CARIKART_HIZMET_NOKTASI> sonuc = new BLL_VIEW_CARIKART_HIZMET_NOKTASI().GetAll(p => p.CARI_KART_ID == CARIKART_ID && p.YER_ID == item.ID).ToList();
                if (sonuc.Count > 0)
                {
                    list = sonuc.FirstOrDefault();
                    break;
                }
            }
            return list;
        }

        public bool FirmaAcikKontrol(int cariKartID)
        {
            TimeSpan firmaAcilis, firmaKapanis;
            DateTime gunDateTime = DateTime.Now;
            int haftaninKacinciGunu = (int)gunDateTime.DayOfWeek;
            // Maps .NET's Sunday = 0 to 7, so GUN_ID runs from Monday = 1 to Sunday = 7; Sunday
            // gives 7 and Wednesday keeps 3.
            haftaninKacinciGunu = haftaninKacinciGunu == 0 ? haftaninKacinciGunu + 7 : haftaninKacinciGunu;
            TimeSpan anlikSaat = gunDateTime.TimeOfDay;

            List<int> cariList = new List<int>();
            cariList.Add(cariKartID);

            // Only the first parameter record is used; with no record the account counts as
            // closed.
            List<EntCarikartParametre> sonuclar = new BLL_CARIKART_PARAMETRE().GetirCariIDList(cariList);
            EntCarikartParametre sonuc = sonuclar.FirstOrDefault();

            bool firmaAcikmi = false;
            if (sonuc != null)
            {
                // Working type 1 means opening is decided by the day's hours row; any other type
                // falls to the DURUM check below.
                if (sonuc.CarikartParametreAyar.CalismaTipi == 1)
                {
                    var calismaSaati = new BLL_CARIKART_CALISMA_SAATLERI().GetAll(p => p.CARI_ID == sonuc.CarikartParametre.CARI_ID && p.GUN_ID == haftaninKacinciGunu).FirstOrDefault();
                    // With no hours row for today the account counts as open, without any
                    // service-point check.
                    if (calismaSaati != null)
                    {
                        // Both times must be set on the row, since .Value on an empty nullable
                        // throws.
                        firmaAcilis = calismaSaati.ACILIS_SAATI.Value;
                        firmaKapanis = calismaSaati.KAPANIS_SAATI.Value;

                        // Both comparisons are strict: with hours 09:00 to 18:00, 09:00:00 exactly
                        // counts as closed and 12:30 counts as open.
                        if (anlikSaat > firmaAcilis && anlikSaat < firmaKapanis)
                        {
                            // Inside the hours the account also needs at least one service-point
                            // row, whatever that row's DURUM is.
                            var cariHizmetNoktalari = new BLL_VIEW_CARIKART_HIZMET_NOKTASI().GetAll(p => p.CARI_KART_ID == sonuc.CarikartParametre.CARI_ID).FirstOrDefault();
                            if (cariHizmetNoktalari != null)
                                firmaAcikmi = true;
                        }
                    }
                    else
                        firmaAcikmi = true;
                }
                else
                {
                    // Without working hours, the account is open only if one of its service points
                    // has DURUM set to true.
                    var cariHizmetNoktalari = new BLL_VIEW_CARIKART_HIZMET_NOKTASI().GetAll(p => p.CARI_KART_ID == sonuc.CarikartParametre.CARI_ID && p.DURUM == true).FirstOrDefault();

                    if (cariHizmetNoktalari != null)
                        firmaAcikmi = true;
                }
            }

            return firmaAcikmi;
        }

        /// <summary>
        /// The loop runs over the returned parameter records, not the input rows, so the output
        /// follows their order. An input account with no parameter record is dropped, and each
        /// account adds at most one service point, the first matching input row.
        /// </summary>
        public List<VW_CARIKART_HIZMET_NOKTASI> AcikHizmetNoktalari(List<VW_CARIKART_HIZMET_NOKTASI> cariHizmetNoktalari)
        {

            TimeSpan firmaAcilis, firmaKapanis;
            DateTime gunDateTime = DateTime.Now;
            int haftaninKacinciGunu = (int)gunDateTime.DayOfWeek;
            haftaninKacinciGunu = haftaninKacinciGunu == 0 ? haftaninKacinciGunu + 7 : haftaninKacinciGunu;
            TimeSpan anlikSaat = gunDateTime.TimeOfDay;

            List<VW_CARIKART_HIZMET_NOKTASI> firmaAcikmi = new List<VW_CARIKART_HIZMET_NOKTASI>();
            // Every input row must have CARI_KART_ID set, since .Value throws on null.
            List<int> cariIDList = cariHizmetNoktalari.Select(p => p.CARI_KART_ID.Value).ToList();
            
            List<EntCarikartParametre> sonuclar = new BLL_CARIKART_PARAMETRE().GetirCariIDList(cariIDList);

            foreach (var parametre in sonuclar)
            {
                if (parametre.CarikartParametreAyar.CalismaTipi == 1)
                {
                    var calismaSaati = new BLL_CARIKART_CALISMA_SAATLERI().GetAll(p => p.CARI_ID == parametre.CarikartParametre.CARI_ID && p.GUN_ID == haftaninKacinciGunu).FirstOrDefault();
                    if (calismaSaati != null)
                    {
                        firmaAcilis = calismaSaati.ACILIS_SAATI.Value;
                        firmaKapanis = calismaSaati.KAPANIS_SAATI.Value;

                        if (anlikSaat > firmaAcilis && anlikSaat < firmaKapanis)
                        {
                            // Uses the first input row for the account, so other service points of
                            // the same account are not returned.
                            var cariHizmetNoktasi = cariHizmetNoktalari.Where(p => p.CARI_KART_ID == parametre.CarikartParametre.CARI_ID).FirstOrDefault();
                            firmaAcikmi.Add(cariHizmetNoktasi);
                        }
                    }
                    else
                    {
                        var cariHizmetNoktasi = cariHizmetNoktalari.Where(p => p.CARI_KART_ID == parametre.CarikartParametre.CARI_ID).FirstOrDefault();
                        firmaAcikmi.Add(cariHizmetNoktasi);
                    }
                }
                else
                { 
                    // Here the first input row of the account with DURUM true is taken, so an
                    // account whose first row is inactive can still be kept through a later row.
                    var cariHizmetNoktalari2 = cariHizmetNoktalari.Where(p => p.CARI_KART_ID == parametre.CarikartParametre.CARI_ID && p.DURUM == true).FirstOrDefault();

                    if (cariHizmetNoktalari2 != null)
                        firmaAcikmi.Add(cariHizmetNoktalari2);
                }
            }
           
            
            return firmaAcikmi;
        }

        /// <summary>
        /// Verilen filtrelere göre açık olan hizmet noktalarını getirir.
        /// </summary>
        public List<VW_CARIKART_HIZMET_NOKTASI> GetirBolgeID(int bolgeID, int take, decimal minTutar, int isletmeAcikKapaliDurumu, double isletmePuaniMin, double isletmePuaniMax, List<int> hizmetKategoriIDListesi)
        {
            // Runs a raw SQL query through a context created for this call instead of going
            // through GetAll.
            JalmevexLisansEntities db = new JalmevexLisansEntities();
            var bolgeler = new BLL_BOLGE().UstBolgelerleBirlikteBolgeListesiOlustur(bolgeID, true);
            var bolgeIDList = bolgeler.Select(a => (int)a.ID).ToList();
            // Each condition in where is joined with " and ", and its named values go into
            // parametreler in the same order they are added.
            List<string> where = new List<string>();
            List<object> parametreler = new List<object>();
            where.Add("(YER_ID in (" + string.Join(",", bolgeIDList) + "))");
            where.Add("(UYGULAMA_PAKET_ID in (1,2,3))");

            // The minimum-amount filter applies only for a positive value and is strict: minTutar
            // 50 keeps MIN_TUTAR 40 but not 50.
            if (minTutar > 0)
            {
                where.Add("(MIN_TUTAR<@minTutar)");
                parametreler.Add(new SqlParameter("@minTutar", minTutar));
            }

            where.Add("(DERECE >= @puanMin AND DERECE <= @puanMax)");
            // The rating range is always applied and is inclusive, so with 3 and 5 both DERECE 3
            // and DERECE 5 pass.
            parametreler.Add(new SqlParameter("@puanMin", isletmePuaniMin));
            parametreler.Add(new SqlParameter("@puanMax", isletmePuaniMax));

            // The category filter applies only to a non-null, non-empty list; for example [4,7]
            // becomes "KATEGORI_ID in (4,7)".
            if (hizmetKategoriIDListesi != null && hizmetKategoriIDListesi.Count > 0)
            {
                where.Add("(KATEGORI_ID in (" + string.Join(",", hizmetKategoriIDListesi) + "))");
            }

            // TOP take cuts the rows before the open filter, so fewer than take open service
            // points can be returned.
            List<VW_CARIKART_HIZMET_NOKTASI> hizmetNoktalari = db.Database.SqlQuery<VW_CARIKART_HIZMET_NOKTASI>("select TOP "+ take + " * from VW_CARIKART_HIZMET_NOKTASI where " + string.Join(" and ", where), parametreler.ToArray()).ToList();

            List<VW_CARIKART_HIZMET_NOKTASI> tumHizmetNoktalari = hizmetNoktalari;

            List<VW_CARIKART_HIZMET_NOKTASI> acikHizmetNoktalari = AcikHizmetNoktalari(tumHizmetNoktalari);

            return acikHizmetNoktalari;
        }
    }
}
