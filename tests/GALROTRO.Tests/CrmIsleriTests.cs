/*
 * Runs the CRM business classes of GALROTRO end to end against the shared in-memory database:
 * actions moving through process stages, offers assigned to a customer, customer cards with
 * licences, calls, order saving and messages. Each test builds its own rows, calls the business
 * methods and reads the result back with GetAll, filtered by the IDs or keys it created, because
 * rows from other tests stay in the same database. Where a test reads a VW_ type, Gorunum.Ekle is
 * given the matching rows first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GALROTRO.Business;
using GALROTRO.View;
using Newtonsoft.Json.Linq;
using OBVOTIX.Model;
using Xunit;

namespace GALROTRO.Tests
{
    public class CrmIsleriTests
    {
        [Fact]
        public void AksiyonEklenirGuncellenirVeSurecAsamalarindaIlerler()
        {
            var surec = new TBL_SUREC { ADI = "Satış", AKTIF = 1 };
            // SurecEkleGuncelle fills surec.ID, and the stage and action lookups below filter on
            // it.
            new BLL_SUREC().SurecEkleGuncelle(surec);
            var bll = new BLL_AKSIYON();

            // AksiyonEkleGuncelle returns the action's ID; the test expects it also to create a
            // single first stage named Yeni Aşama for this process and to put the action in it.
            int aksiyonID = bll.AksiyonEkleGuncelle(new TBL_AKSIYON { ACIKLAMA = "Demo kurulumu", PERSONEL_ID = 7 }, surec.ID);

            var ilkAsama = new BLL_SUREC_ASAMA().GetAll(a => a.SUREC_ID == surec.ID).Single();
            Assert.Equal("Yeni Aşama", ilkAsama.ADI);
            Assert.Equal(ilkAsama.ID, bll.GetAll(a => a.ID == aksiyonID).Single().SUREC_ASAMA_ID);

            var aksiyon = bll.GetAll(a => a.ID == aksiyonID).Single();
            aksiyon.ACIKLAMA = "Demo kurulumu (2 şube)";
            // Passing the loaded action again must update it in place and return the same ID, not
            // add a row.
            Assert.Equal(aksiyonID, bll.AksiyonEkleGuncelle(aksiyon, surec.ID));

            var ikinciAsama = new TBL_SUREC_ASAMA { SUREC_ID = surec.ID, ADI = "Teklif", SIRA = 0, AKTIF = 1 };
            new BLL_SUREC_ASAMA().SurecAsamaEkleGuncelle(ikinciAsama);
            // The given SIRA of 0 is not kept: with one stage already there, the new one is
            // expected to get 2.
            Assert.Equal(2, ikinciAsama.SIRA);
            // Only the stage move and the history entry it writes are checked below.
            bll.AksiyonSurecAsamaDegistir(aksiyonID, ikinciAsama.ID, 0, 0, 7);

            aksiyon = bll.GetAll(a => a.ID == aksiyonID).Single();
            Assert.Equal(ikinciAsama.ID, aksiyon.SUREC_ASAMA_ID);
            Assert.Equal("Demo kurulumu (2 şube)", aksiyon.ACIKLAMA);
            var hareketler = new BLL_AKSIYON_HAREKET().GetAll(a => a.AKSIYON_ID == aksiyonID).OrderBy(a => a.ID).Select(a => a.ACIKLAMA).ToList();
            // The history holds the first description and one change note; the description edit
            // above adds no entry of its own.
            Assert.Equal(new[] { "Demo kurulumu", "Talep Durumu Değiştirildi." }, hareketler);
        }

        [Fact]
        public void TeklifCariyeAtanirVeGeriOkunur()
        {
            var bllDetay = new BLL_TEKLIF_DETAY();
            // Both lines are added with TEKLIF_ID 0, before the offer exists; the test expects
            // them, once the offer is saved and assigned, to carry the offer's ID and the
            // customer.
            bllDetay.TeklifDetayEkleGuncelle(new TBL_TEKLIF_DETAY { TEKLIF_ID = 0, MIKTAR = 2, BIRIM_FIYAT = 50, ARA_TOPLAM = 100, KDV_TOPLAM = 18, TOPLAM = 118, GENEL_TOPLAM = 118, ISKONTO_TOPLAM = 0 });
            bllDetay.TeklifDetayEkleGuncelle(new TBL_TEKLIF_DETAY { TEKLIF_ID = 0, MIKTAR = 1, BIRIM_FIYAT = 200, ARA_TOPLAM = 200, KDV_TOPLAM = 36, TOPLAM = 236, GENEL_TOPLAM = 226, ISKONTO_TOPLAM = 10 });
            var bll = new BLL_TEKLIF();
            var teklif = new TBL_TEKLIF { BELGE_NO = "TKL-001", ACIKLAMA = "Yazarkasa paketi" };
            bll.TeklifEkleGuncelle(teklif);
            var cari = new TBL_CARIKART { KOD = "C-TKL", UNVAN = "Teklif Müşterisi" };
            new BLL_CARIKART().CariKartEkleGuncelle(cari);

            bll.TeklifCariAta(teklif.ID, cari.ID);

            var okunan = bll.GetAll(a => a.ID == teklif.ID).Single();
            Assert.Equal(cari.ID, okunan.CARIKART_ID);
            // 354 is the sum of the lines' TOPLAM (118 + 236) and 10 is the sum of their
            // ISKONTO_TOPLAM (0 + 10); GENEL_TOPLAM is not checked.
            Assert.Equal(354, okunan.TOPLAM);
            Assert.Equal(10, okunan.ISKONTO_TOPLAM);
            Assert.Equal((short)1, okunan.AKTIF);
            var detaylar = bllDetay.GetAll(a => a.TEKLIF_ID == teklif.ID).ToList();
            Assert.Equal(2, detaylar.Count);
            Assert.All(detaylar, d => Assert.Equal(cari.ID, d.CARIKART_ID));
        }

        [Fact]
        public void CariKartLisansiylaAcilirVeLisansBilgileriGetirBulur()
        {
            var bitis = new DateTime(2027, 3, 31);
            // The test expects SIFRE to be the last four characters of the 1234567890 argument,
            // and a single licence with 5 users.
            var cari = new BLL_CARIKART().CariKartEkleGuncelle(null, "LK-4711", 2, 5, bitis, "1234567890", "Lisans Gıda A.Ş.", 1, 3);

            Assert.True(cari.ID > 0);
            Assert.Equal("7890", cari.SIFRE);
            var lisans = new BLL_LISANS().GetAll(a => a.CARIKART_ID == cari.ID).Single();
            Assert.Equal(5, lisans.KULLANICI_SAYISI);

            // a second call for the same customer renews the licence instead of adding one
            new BLL_CARIKART().CariKartEkleGuncelle(cari, "LK-4711", 2, 10, bitis, "1234567890", "Lisans Gıda A.Ş.", 1, 3);
            lisans = new BLL_LISANS().GetAll(a => a.CARIKART_ID == cari.ID).Single();
            Assert.Equal(10, lisans.KULLANICI_SAYISI);

            Gorunum.Ekle(new VW_LISANS { ID = lisans.ID, CARIKART_ID = cari.ID, CARI_UNVAN = cari.UNVAN, UYGULAMA_ID = 1, UYGULAMA_ADI = "ZEN", LISANS_BITIS = lisans.LISANS_BITIS });
            var bll = new BLL_VIEW_LISANS();
            // A window of one day on either side of the licence end date finds the licence; a
            // window that starts after that date finds nothing.
            var bulunan = bll.LisansBilgileriGetir("Gıda", 0, 1, 0, 0, bitis.AddDays(-1), bitis.AddDays(1));
            Assert.Equal(cari.ID, bulunan.Single().CARIKART_ID);
            Assert.Empty(bll.LisansBilgileriGetir("Gıda", 0, 1, 0, 0, bitis.AddDays(1), bitis.AddDays(30)));
        }

        [Fact]
        public void CagriBaslarVeBiter()
        {
            var bll = new BLL_CAGRI();
            bll.AramaEkle("05321112233", "2124445566", "hat-7");

            // The 95 is expected back as SURE, with DURUM set to 1, on the single call row found
            // by its DEVICE_ID.
            bll.AramaBitir("05321112233", "2124445566", 95, "hat-7");

            var cagri = bll.GetAll(a => a.DEVICE_ID == "hat-7").Single();
            Assert.Equal((short)1, cagri.DURUM);
            Assert.Equal(95, cagri.SURE);
        }

        [Fact]
        public void NetpaketSiparisiSatirlariylaKaydedilir()
        {
            var adres = new TBL_KULLANICI_ADRES { KULLANICI_ID = 41, ADRES = "Moda Cd. 5", ADRES_TANIMI = "Ev" };
            new BLL_KULLANICI_ADRES().Add(adres);
            string firma = "{\"CARI_KART_ID\": 12, \"FIRMA_SERVIS_ADRESI\": \"http://127.0.0.1:5000\"}";
            // Each line carries its firm as a JSON string, and FIRMA_CARI_ID 12 is expected to
            // come from it.
            var satirlar = new List<dynamic>
            {
                JObject.FromObject(new { FIRMA_BILGISI = firma, MIKTAR = 2m, BIRIM_FIYAT = 35.5m, URUN_BIRIM_ID = 3, URUN_ADI = "Lahmacun", URUN_SECENEGI = "acılı" }),
                JObject.FromObject(new { FIRMA_BILGISI = firma, MIKTAR = 1m, BIRIM_FIYAT = 20m, URUN_BIRIM_ID = 8, URUN_ADI = "Ayran", URUN_SECENEGI = "" })
            };

            Assert.True(new BLL_NETPAKET_SIPARIS_BASLIK().SiparisKaydet(satirlar, adres, 41, 9001));

            var baslik = new BLL_NETPAKET_SIPARIS_BASLIK().GetAll(a => a.FIRMA_SIPARIS_ID == 9001).Single();
            // 91 is 2 × 35.5 + 1 × 20.
            Assert.Equal(91m, baslik.TOPLAM_FIYAT);
            Assert.Equal(12, baslik.FIRMA_CARI_ID);
            Assert.Equal(adres.ID, baslik.ADRES_ID);
            // The expected names follow the order in which the lines were passed, read back by ID.
            var detay = new BLL_NETPAKET_SIPARIS_DETAY().GetAll(a => a.SIPARIS_ID == baslik.ID).OrderBy(a => a.ID).ToList();
            Assert.Equal(new[] { "Lahmacun", "Ayran" }, detay.Select(a => a.URUN_ADI));
            Assert.Equal(35.5m, detay[0].BIRIM_FIYAT);
        }

        [Fact]
        public void MesajlarKaydedilirVeIkiKisiArasindakilerYeniIlkGelir()
        {
            var bll = new BLL_MESAJ();
            var mesajlar = new[]
            {
                new TBL_MESAJ { KAYNAK_ID = 101, HEDEF_ID = 102, MESAJ = "Kurulum ne zaman?", ISLEM_TARIHI = DateTime.Now, AKTIF = 1 },
                new TBL_MESAJ { KAYNAK_ID = 102, HEDEF_ID = 101, MESAJ = "Yarın 10:00", ISLEM_TARIHI = DateTime.Now, AKTIF = 1 },
                new TBL_MESAJ { KAYNAK_ID = 101, HEDEF_ID = 103, MESAJ = "Başka konu", ISLEM_TARIHI = DateTime.Now, AKTIF = 1 }
            };
            foreach (var m in mesajlar)
                bll.MesajKaydet(m);
            // MesajKaydet is expected to give each message its ID, which the view rows then reuse.
            Assert.All(mesajlar, m => Assert.True(m.ID > 0));
            Gorunum.Ekle(mesajlar.Select(m => new VW_MESAJ { ID = m.ID, KAYNAK_ID = m.KAYNAK_ID, HEDEF_ID = m.HEDEF_ID, MESAJ = m.MESAJ, ISLEM_TARIHI = m.ISLEM_TARIHI }).ToArray());

            var konusma = new BLL_VIEW_MESAJ().MesajGetir(101, 102, 0, 20);

            // Only the two messages between 101 and 102 come back, in either direction and with
            // the later-saved one first; the message to 103 is left out.
            Assert.Equal(new[] { "Yarın 10:00", "Kurulum ne zaman?" }, konusma.Select(a => a.MESAJ));
        }
    }
}
