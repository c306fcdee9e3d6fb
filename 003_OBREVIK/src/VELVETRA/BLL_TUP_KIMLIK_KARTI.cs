/*
 * Handles tube identity cards. EkleGuncelle can build a barcode, then either inserts a new card
 * after a duplicate check and writes its first life-cycle record, or updates an existing card
 * after a serial-number check. DegisimTupleriEkle inserts or reactivates exchange tubes keyed by
 * SERI_NO. TupKimlikKartiSil deactivates a card that has life-cycle history and deletes it
 * otherwise. TupAktifYap reactivates a card unless an active card already has the same serial
 * number. Results come back as IslemSonucu (1 success, 2 serial conflict) or as an int code.
 */
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace OBREVIK.VELVETRA
{
    public class BLL_TUP_KIMLIK_KARTI : BllBaseAbstract<ZEN_TUP_KIMLIK_KARTI>
    {
        public IslemSonucu EkleGuncelle(ZEN_TUP_KIMLIK_KARTI tkk, bool depozitoGuncelle, bool yasamDongusuIslemi)
        {
            IslemSonucu sonuc = new IslemSonucu();
            sonuc.Sonuc = 1;

            // URETIM_TARIHI must have a value here, or .Value throws. Each call with the flag
            // false puts a new prefix in front of whatever EK_BARKOD already holds.
            if(yasamDongusuIslemi == false)
            {
                int montSonIki = tkk.URETIM_TARIHI.Value.Month;
                string uretimAy = montSonIki.ToString();

                if(uretimAy.Length < 2)
                {
                    uretimAy = "0" + uretimAy;
                }

                // The month is padded to two digits and the year is cut to its last two. For March
                // 2021, EK_BARKOD "X" and SERI_NO_URETICI "123" the result is "0321X123".
                string barkod = uretimAy + tkk.URETIM_TARIHI.Value.Year.ToString().Substring(2) + tkk.EK_BARKOD + tkk.SERI_NO_URETICI;
                    tkk.EK_BARKOD = barkod;
                
            }

            // ID -1 means insert; any other ID means update.
            if (tkk.ID == -1)
            {
                // Because && binds tighter than ||, a match is either the same SERI_NO on its own,
                // or the same manufacturer serial and production year together with the same
                // manufacturer firm and stock item. Inactive cards are matched too.
                ZEN_TUP_KIMLIK_KARTI tupKimlik = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.SERI_NO == tkk.SERI_NO || (a.SERI_NO_URETICI == tkk.SERI_NO_URETICI && a.URETIM_TARIHI.Value.Year == tkk.URETIM_TARIHI.Value.Year) && a.URETICI_FIRMA_ID == tkk.URETICI_FIRMA_ID && a.TUP_STOK_ID == tkk.TUP_STOK_ID).FirstOrDefault();

                if (tupKimlik == null)
                {
                    // A missing owner (zero or negative) falls back to the cash-sale account from
                    // the system settings.
                    if (tkk.TUP_SAHIBI_ID <= 0)
                    {
                        tkk.TUP_SAHIBI_ID = MELVEREX.BaseRepository.sistemAyarlari.PESIN_SATIS_CARISI;
                    }

                    // stokGrupId stays -1 when the settings are null. Otherwise it takes the
                    // cash-sale account value and is passed to the life-cycle record.
                    AyarEntity stokGrupEntity = MELVEREX.BaseRepository.sistemAyarlari;

                    int stokGrupId = -1;

                    if (stokGrupEntity != null)
                    {
                        stokGrupId = stokGrupEntity.PESIN_SATIS_CARISI;
                    }

                    // Any non-empty secondary serial turns TORSARO_AKTIF on.
                    if (!(tkk.SERI_NO_TORSARO == "" || tkk.SERI_NO_TORSARO == null))
                    {
                        tkk.TORSARO_AKTIF = 1;
                    }

                    tkk.DEPOZITO_DURUMU = 1;
                    tkk.BARKOD_BASILDI = 0;

                    // A serial is generated only when none was supplied, and before Add, so the
                    // new card is stored with it.
                    if (tkk.SERI_NO == null || tkk.SERI_NO == "")
                    {
                        tkk.SERI_NO = new BarkodIslemleri().BarkodOlustur(tkk);
                    }

                    new BLL_TUP_KIMLIK_KARTI().Add(tkk);

                    // This runs after Add so that tkk.ID holds the stored key. The movement status
                    // defaults to 1 when HAREKET_DURUM_ID is null.
                    new BLL_TUP_YASAM_DONGUSU().Ekle(
                        tkk.SERI_NO,
                        "",
                        tkk.HAREKET_DURUM_ID.GetValueOrDefault(1),
                        "",
                        "",
                        -1,
                        -1,
                        -1,
                        tkk.ID,
                        stokGrupId,
                        -1,
                        -1,
                        0,
                        tkk.ISLEMI_YAPAN_KULLANICI_ID,
                        null,
                        null,
                        null,
                        null,
                        true
                    );
                    sonuc.SonucJSON = tkk;
                }
                else
                {
                    sonuc.Sonuc = 2;
                    sonuc.SonucMesaji = "Seri numarası kullanımda. " + tupKimlik.SERI_NO;
                }
            }
            else
            {
                // Only other active cards count as a conflict, so the card itself and any inactive
                // duplicates are ignored.
                if(new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.SERI_NO == tkk.SERI_NO && a.ID != tkk.ID && a.AKTIF == 1).FirstOrDefault() == null)
                {
                    // The stored owner is read before Update so it can be compared with the
                    // incoming one.
                    int? depozitoIDkayit = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.ID == tkk.ID).FirstOrDefault().TUP_SAHIBI_ID;
                    // DEPOZITO_DURUMU is set to 1 only when the owner changed and the caller asked
                    // for it. Otherwise the incoming value is kept.
                    if (depozitoIDkayit != tkk.TUP_SAHIBI_ID)
                    {
                        if (depozitoGuncelle)
                        {
                            tkk.DEPOZITO_DURUMU = 1;
                        }
                    }

                    if (!(tkk.SERI_NO_TORSARO == "" || tkk.SERI_NO_TORSARO == null))
                    {
                        tkk.TORSARO_AKTIF = 1;
                    }

                    new BLL_TUP_KIMLIK_KARTI().Update(tkk);
                    sonuc.SonucJSON = tkk;
                    // Client sync follows only the update path.
                    new BLL_MMX_CLIENT_SYNC().ClientSyncUpdateAll((int)BSENUMS.BSENUMS.MMX_CLIENT_SYNC_TABLES.ZEN_TUP_KIMLIK_KARTI, (int)tkk.ID);
                }
                else
                {
                    sonuc.Sonuc = 2;
                    sonuc.SonucMesaji = "Seri numarası kullanımda";
                }

            }

            return sonuc;
        }
        /// <summary>
        /// Returns one card per input row, in input order, whether it was created or reused.
        /// </summary>
        public List<ZEN_TUP_KIMLIK_KARTI> DegisimTupleriEkle(List<ZEN_SP_TUP_KIMLIK_KARTI_Result> eklenecekList)
        {
            List<ZEN_TUP_KIMLIK_KARTI> digerTuplerListesi = new List<ZEN_TUP_KIMLIK_KARTI>();

            foreach (ZEN_SP_TUP_KIMLIK_KARTI_Result item in eklenecekList)
            {
                // The lookup is by SERI_NO only and includes inactive cards.
                ZEN_TUP_KIMLIK_KARTI tup = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.SERI_NO == item.SERI_NO).FirstOrDefault();
                
                if(tup == null)
                {
                    int? tupSahibiId = item.TUP_SAHIBI_ID;

                    // A null TUP_SAHIBI_ID makes this comparison false, so null stays as the
                    // owner. Only 0 or a negative value is replaced.
                    if (tupSahibiId <= 0)
                    {
                        tupSahibiId = BaseRepository.sistemAyarlari.PESIN_SATIS_CARISI;
                    }

                    tup = new ZEN_TUP_KIMLIK_KARTI();
                    tup.ACIKLAMA = "";
                    tup.AKTIF = 1;
                    // New exchange tubes are stored with the barcode marked as printed and no
                    // deposit. Their exchange firm is the last-location customer.
                    tup.BARKOD_BASILDI = 1;
                    tup.DEPOZITO_DURUMU = 0;
                    tup.EK_BARKOD = item.EK_BARKOD;
                    tup.GELECEK_TEST_TARIHI = item.GELECEK_TEST_TARIHI;
                    tup.HAREKET_DURUM_ID = item.HAREKET_DURUM_ID;
                    tup.ISLEMI_YAPAN_KULLANICI_ID = -1;
                    tup.ISLEM_TARIHI = DateTime.Now;
                    tup.ISLETME_BASINCI = "";
                    tup.PI_KONTROL = "";
                    tup.SANAL_TUP = 0;
                    tup.TORSARO_AKTIF = 0;
                    tup.TORSARO_GONDERILDI = 0;
                    tup.SERI_NO = item.SERI_NO;
                    tup.SERI_NO_URETICI = item.SERI_NO_URETICI;
                    tup.SON_DURUM_DEPO_ID = item.SON_DURUM_DEPO_ID;
                    tup.SON_DURUM_MUSTERI_ID = item.SON_DURUM_MUSTERI_ID;
                    tup.SON_TEST_TARIHI = item.SON_TEST_TARIHI;
                    tup.TEST_BASINCI = "";
                    tup.TUP_AGIRLIK = "";
                    tup.TUP_AGIRLIK_DOLU = "";
                    tup.TUP_ET_KALINLIGI = "";
                    tup.TUP_OZELLIK = "";
                    tup.TUP_SAHIBI_ID = tupSahibiId;
                    tup.TUP_STOK_ID = item.TUP_STOK_ID;
                    tup.TUP_SU_HACMI = "";
                    tup.URETICI = item.URETICI_FIRMA_UNVAN;
                    tup.URETIM_TARIHI = item.URETIM_TARIHI;
                    tup.VANA_BAGLANTI = "";
                    tup.DEGISIM_TUPU = 1;
                    tup.DEGISIM_FIRMA_ID = item.SON_DURUM_MUSTERI_ID;

                    new BLL_TUP_KIMLIK_KARTI().Add(tup);
                }
                else
                {
                    // An existing card is reactivated and only its location and movement fields
                    // are overwritten.
                    tup.AKTIF = 1;
                    tup.SON_DURUM_DEPO_ID = item.SON_DURUM_DEPO_ID;
                    tup.SON_DURUM_MUSTERI_ID = item.SON_DURUM_MUSTERI_ID;
                    tup.HAREKET_DURUM_ID = item.HAREKET_DURUM_ID;

                    new BLL_TUP_KIMLIK_KARTI().Update(tup);
                }

                
                digerTuplerListesi.Add(tup);
            }

            return digerTuplerListesi;
        }
        /// <summary>
        /// Always returns 1. An ID that is not found does nothing.
        /// </summary>
        public int TupKimlikKartiSil(int tkkID)
        {
            int hataID = 1;

            ZEN_TUP_KIMLIK_KARTI tup = new BLL_TUP_KIMLIK_KARTI().GetAll(a => a.ID == tkkID).FirstOrDefault();

            if(tup != null)
            {
                // A card with any life-cycle record is only deactivated, so that history keeps its
                // reference. A card without one is removed outright.
                if (new BLL_TUP_YASAM_DONGUSU().GetAll(e => e.TUP_KIMLIK_KART_ID == tup.ID).ToList().Count() > 0)
                {
                    tup.AKTIF = 0;
                    new BLL_TUP_KIMLIK_KARTI().Update(tup);
                }
                else
                {
                    new BLL_TUP_KIMLIK_KARTI().Delete(tup);
                }
            }
            
            

            return hataID;
        }

        public int TupAktifYap(int tkkID)
        {
            int hataID = 1;

            ZEN_TUP_KIMLIK_KARTI tkk = GetAll(a => a.ID == tkkID).FirstOrDefault();

            // The card being reactivated counts too. If it is already active, the call returns the
            // duplicate code instead of succeeding.
            if(GetAll(a => a.SERI_NO == tkk.SERI_NO && a.AKTIF == 1).FirstOrDefault() == null)
            {
                tkk.AKTIF = 1;
                Update(tkk);
            }
            else
            {
                hataID = (int)BSENUMS.TUP_DURUM_BILGISI.AYNI_SERI_NO_KAYITLI;
            }

            return hataID;
        }
    }
}
