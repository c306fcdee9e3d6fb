/*
 * Ekle records one ZEN_TUP_YASAM_DONGUSU movement row, then loads the matching
 * ZEN_TUP_KIMLIK_KARTI card and updates it from the movement code: warehouse, customer, deposit,
 * price, gas amount, owner and the AKTIF flag. It then saves the card through
 * BLL_TUP_KIMLIK_KARTI.EkleGuncelle. TupKimlikKartiSayim uses Ekle for a count. It saves a
 * ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM header, and only when that Add succeeds writes one
 * SAYIM_HAREKET row and calls Ekle once for every card in its two lists. sayimYeniHareketTuruGetir
 * picks the movement code from the card's current HAREKET_DURUM_ID. That value is read as an
 * argument before Ekle overwrites it.
 */
using OBREVIK.Base;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public partial class BLL_TUP_YASAM_DONGUSU : BllBaseAbstract<ZEN_TUP_YASAM_DONGUSU>
    {
        public ZEN_TUP_YASAM_DONGUSU Ekle(string tupBarkod, string tydAciklama, short hareketTipi, string islemNo, string islemPartiNo, int stokHareketID, int teslimEdenCari, int teslimAlanCari, int tkkID, int cariID, short islemHedefDepoID, short islemKaynakDepoID, double sonIslemFiyati, int? islemiYapanKullaniciID, short? depozitoDurumu, short? satisTipi, int? sonGirisGazMiktarBirimDetayID, double? sonGirisGazMiktari, bool tupDurumGuncelle = true)
        {
            // The model is used only for the card lookup; the movement row is saved through a new
            // BLL_TUP_YASAM_DONGUSU instead.
            A_MODEL model = new A_MODEL(BaseRepository.conStr);

            ZEN_TUP_YASAM_DONGUSU tyd = new ZEN_TUP_YASAM_DONGUSU();
            tyd.HAREKET_TIPI = hareketTipi;
            tyd.ISLEM_NO = islemNo;
            tyd.ISLEM_PARTI_NO = islemPartiNo;
            tyd.STOK_HAREKET_ID = stokHareketID;
            tyd.TESLIM_ALAN_CARI_ID = teslimAlanCari;
            tyd.TESLIM_EDEN_CARI_ID = teslimEdenCari;
            tyd.TUP_KIMLIK_KART_ID = tkkID;
            tyd.ISLEMI_YAPAN_KULLANICI_ID = islemiYapanKullaniciID;
            // The timestamp comes from the local clock at call time, not from the caller.
            tyd.ISLEM_TARIHI = DateTime.Now;
            tyd.ISLEM_YAPILAN_CARI_ID = cariID;
            tyd.ISLEM_KAYNAK_DEPO = islemKaynakDepoID;
            tyd.ISLEM_HEDEF_DEPO = islemHedefDepoID;
            tyd.TUP_BARKOD_NO = tupBarkod;
            tyd.ACIKLAMA = tydAciklama;
            // The movement row is added before the card lookup, so it is stored even when no card
            // matches and every card change below is skipped.
            new BLL_TUP_YASAM_DONGUSU().Add(tyd);

            ZEN_TUP_KIMLIK_KARTI tkk = new ZEN_TUP_KIMLIK_KARTI();
            // A tkkID of -1 switches the lookup from ID to the barcode against SERI_NO. Either
            // lookup gives null when nothing matches, so the empty card created above is always
            // replaced.
            if (tkkID != -1)
            {
                tkk = model.ZEN_TUP_KIMLIK_KARTI.Where(a => a.ID == tkkID).FirstOrDefault();
            }
            else
            {
                tkk = model.ZEN_TUP_KIMLIK_KARTI.Where(a => a.SERI_NO == tupBarkod).FirstOrDefault();
            }

            if (tkk != null)
            {
                // Every movement sets AKTIF to 1; only the exchange block further down can set it
                // back to 0.
                tkk.AKTIF = 1;
                bool bakiyeGuncellensinmi = true;
                tkk.HAREKET_DURUM_ID = hareketTipi;
                // Codes 8 and 9 set the warehouse to -99 and the customer to cariID. Code 102
                // leaves both unchanged. Any other code sets the target warehouse and, when a
                // customer is given, stores PESIN_SATIS_CARISI instead of cariID. Example: code 3,
                // cariID 45, target 2 gives warehouse 2 and the setting's customer, or leaves the
                // customer unchanged if sistemAyarlari is null.
                if (hareketTipi == 8 || hareketTipi == 9)
                {
                    tkk.SON_DURUM_DEPO_ID = -99;
                    if (cariID != -1)
                    {
                        tkk.SON_DURUM_MUSTERI_ID = cariID;
                    }
                }
                else if (hareketTipi != 102)
                {
                    tkk.SON_DURUM_DEPO_ID = islemHedefDepoID;

                    if (cariID != -1)
                    {
                        if (BaseRepository.sistemAyarlari != null)
                        {
                            tkk.SON_DURUM_MUSTERI_ID = BaseRepository.sistemAyarlari.PESIN_SATIS_CARISI;
                        }
                    }
                }


                // The exchange company is recorded only when the card is not already flagged
                // DEGISIM_TUPU = 1, so an existing value is kept.
                if (hareketTipi == 4 || hareketTipi == 10)
                {
                    if (tkk.DEGISIM_TUPU != 1)
                    {
                        tkk.DEGISIM_FIRMA_ID = cariID;
                    }
                }

                if (depozitoDurumu.HasValue)
                {
                    tkk.DEPOZITO_DURUMU = depozitoDurumu;
                }

                // A price of zero or below leaves the last price as it is; the count calls pass 0
                // for this reason.
                if (sonIslemFiyati > 0)
                {
                    tkk.SON_VERILIS_FIYATI = sonIslemFiyati;
                }



                // Both gas values must be given together; a single one is ignored.
                if (sonGirisGazMiktarBirimDetayID.HasValue && sonGirisGazMiktari.HasValue)
                {
                    tkk.SON_GIRIS_GAZ_MIKTAR = sonGirisGazMiktari;
                    tkk.SON_GIRIS_GAZ_MIKTAR_BIRIM_DETAY_ID = sonGirisGazMiktarBirimDetayID;
                }

                // satisTipi 3 makes cariID the owner, clears the deposit to 0 over any
                // depozitoDurumu set above, and tells EkleGuncelle not to update the balance.
                if (satisTipi.HasValue && satisTipi == 3)
                {
                    tkk.TUP_SAHIBI_ID = cariID;
                    tkk.DEPOZITO_DURUMU = 0;
                    bakiyeGuncellensinmi = false;
                }


                // For codes 8 and 9 on an exchange card at its own exchange company, the card
                // stays active only when the configured list is non-empty and lacks cariID.
                // Example: list {10, 20} with cariID 20 gives AKTIF 0, cariID 30 keeps 1, and an
                // empty list gives 0.
                if (tkk.DEGISIM_TUPU == 1 && tkk.DEGISIM_FIRMA_ID == cariID
                    && (hareketTipi == 9 || hareketTipi == 8))
                {
                    List<LG_001_CLCARD> tupPasiflemeCarileri = new List<LG_001_CLCARD>();
                    // If any step of the settings chain throws, the list stays empty, which leads
                    // to deactivation.
                    try
                    {
                        tupPasiflemeCarileri = BaseRepository.sistemAyarlari.VELVETRA_AYARLARI.DEGISIM_TUPUNDE_TUP_DURUMU_PASIFE_CEKILECEK_CARILER;
                    }
                    catch { }

                    if (tupPasiflemeCarileri.Count > 0)
                    {
                        if (!tupPasiflemeCarileri.Select(b => b.LOGICALREF).Contains(cariID))
                        {
                            tkk.AKTIF = 1;

                        }
                        else
                        {
                            tkk.AKTIF = 0;
                        }
                    }
                    else
                    {
                        tkk.AKTIF = 0;
                    }
                }

                // With tupDurumGuncelle false, the card changes are not passed to EkleGuncelle,
                // but the returned movement row is already saved.
                if (tupDurumGuncelle)
                {
                    new BLL_TUP_KIMLIK_KARTI().EkleGuncelle(tkk, bakiyeGuncellensinmi, true);
                }
            }


            return tyd;

        }

        /// <summary>
        /// The card counts as exchange-related when its current code is in this set; a null code
        /// becomes -1, which is not in the set. The result starts at 6. islemTuru 1 gives 7 for an
        /// exchange-related card, islemTuru 2 gives 9 or 8, and other values stay 6. When islemTuru
        /// is ignored the result is 7 or 6. Example: card code 11 with islemTuru 2 gives 9.
        /// </summary>
        private short sayimYeniHareketTuruGetir(int islemTuru, ZEN_TUP_KIMLIK_KARTI tkk, bool islemTuruDikkateAlinacak)
        {
            List<int> degisimTupHareketleri = new List<int>();
            degisimTupHareketleri.Add(5);
            degisimTupHareketleri.Add(7);
            degisimTupHareketleri.Add(9);
            degisimTupHareketleri.Add(11);
            degisimTupHareketleri.Add(12);
            degisimTupHareketleri.Add(15);
            degisimTupHareketleri.Add(101);
            degisimTupHareketleri.Add(201);


            bool frParmiMi = false;
            if (degisimTupHareketleri.Contains((short)tkk.HAREKET_DURUM_ID.GetValueOrDefault(-1)))
            {
                frParmiMi = true;
            }

            short islemTuruYeni = 6;

            if (islemTuruDikkateAlinacak)
            {
                if (islemTuru == 1)
                {
                    if (frParmiMi)
                    {
                        islemTuruYeni = 7;
                    }
                }
                else if (islemTuru == 2)
                {
                    islemTuruYeni = frParmiMi ? (short)9 : (short)8;
                }

            }
            else
            {
                if (frParmiMi)
                {
                    islemTuruYeni = 7;
                }
            }

            return islemTuruYeni;
        }

        public void TupKimlikKartiSayim(List<LS_SiparisDetay> yeniGuncellenecekTupler, List<ZEN_VW_001_01_TUP_KIMLIK_KARTI> eskiTasinacakTupler, int sayimYapilanCariID, short sayimYapilanDepoID, short eskiTuplerIcinYeniDepo)
        {
            KullaniciVeDepo kullaniciDepo = new BLL_SABIT().KullaniciVeDepoGetir();

            // A positive customer ID makes this a customer count (2), otherwise a warehouse count
            // (1). The value is stored in ISLEM_TURU and steers the movement code.
            short islemTuru = 1;
            if (sayimYapilanCariID > 0)
            {
                islemTuru = 2;
            }

            ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM sayim = new ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM();
            sayim.CARI_ID = sayimYapilanCariID;
            if (kullaniciDepo.Kullanici != null)
            {
                sayim.CLIENT_ID = kullaniciDepo.Kullanici.ID;
            }
            sayim.DEPO_NR = sayimYapilanDepoID;
            sayim.ISLEM_TURU = islemTuru;
            sayim.TARIH = DateTime.Now;
            // All movement rows of this count share this GUID as ISLEM_NO and get sayim.ID as
            // their stock movement ID.
            sayim.ISLEM_NO = Guid.NewGuid().ToString();

            // When the header Add returns false, nothing is written for either list.
            if (new BLL_TUP_KIMLIK_KARTI_SAYIM().Add(sayim))
            {

                foreach (LS_SiparisDetay item in yeniGuncellenecekTupler)
                {
                    // The previous customer and warehouse come from the detail's CLIENTREF and
                    // SOURCEINDEX, and the status from TUP_SAYIM_DURUM.
                    ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET sayimHareket = new ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET();
                    sayimHareket.YENI_CARI_ID = sayimYapilanCariID;
                    sayimHareket.ESKI_CARI_ID = item.CLIENTREF;
                    sayimHareket.YENI_DEPO_NR = sayimYapilanDepoID;
                    sayimHareket.ESKI_DEPO_NR = item.SOURCEINDEX;
                    sayimHareket.SAYIM_ID = sayim.ID;
                    sayimHareket.DURUM = item.TUP_SAYIM_DURUM;
                    sayimHareket.TUP_KIMLIK_KART_ID = item.TKK_ID;
                    new BLL_TUP_KIMLIK_KARTI_SAYIM_HAREKET().Add(sayimHareket);

                    ZEN_TUP_KIMLIK_KARTI tkk = new BLL_TUP_KIMLIK_KARTI().GetAll(a=>a.ID==item.TKK_ID).FirstOrDefault();

                    // The counted customer is the receiver and the current customer, and the
                    // counted warehouse is the target. The card's current warehouse (0 if null) is
                    // the source. The price of 0 leaves the price unchanged, while depozitoDurumu
                    // 0 has a value and so sets the deposit to 0.
                    Ekle(tkk.SERI_NO, "", sayimYeniHareketTuruGetir(islemTuru, tkk, true), sayim.ISLEM_NO, "", sayim.ID, 0, sayimYapilanCariID, tkk.ID, sayimYapilanCariID,
                        sayimYapilanDepoID, tkk.SON_DURUM_DEPO_ID.GetValueOrDefault(), 0, sayim.CLIENT_ID, 0, null, null, null);
                }

                // Cards here move to eskiTuplerIcinYeniDepo with status 3. Their code ignores
                // islemTuru, so it is only ever 7 or 6.
                foreach (ZEN_VW_001_01_TUP_KIMLIK_KARTI item in eskiTasinacakTupler)
                {
                    ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET sayimHareket = new ZEN_001_01_TUP_KIMLIK_KARTI_SAYIM_HAREKET();
                    sayimHareket.YENI_CARI_ID = sayimYapilanCariID;
                    sayimHareket.ESKI_CARI_ID = item.SON_DURUM_MUSTERI_ID;
                    sayimHareket.YENI_DEPO_NR = eskiTuplerIcinYeniDepo;
                    sayimHareket.ESKI_DEPO_NR = item.SON_DURUM_DEPO_ID;
                    sayimHareket.SAYIM_ID = sayim.ID;
                    sayimHareket.DURUM = 3;
                    sayimHareket.TUP_KIMLIK_KART_ID = item.ID;
                    new BLL_TUP_KIMLIK_KARTI_SAYIM_HAREKET().Add(sayimHareket);

                    ZEN_TUP_KIMLIK_KARTI tkk = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.ID == item.ID).FirstOrDefault();

                    Ekle(tkk.SERI_NO, "", sayimYeniHareketTuruGetir(islemTuru, tkk, false), sayim.ISLEM_NO, "", sayim.ID, 0, sayimYapilanCariID, tkk.ID, sayimYapilanCariID,
                        eskiTuplerIcinYeniDepo, tkk.SON_DURUM_DEPO_ID.GetValueOrDefault(), 0, sayim.CLIENT_ID, 0, null, null, null);
                }
            }
        }
    }
}
