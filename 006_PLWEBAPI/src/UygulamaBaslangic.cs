using System;
using System.Linq;
using MELVEREX;
using OBREVIK;
using OBREVIK.Base;
using OBREVIK.View;

namespace PL_WEB_API
{
    /// <summary>
    /// Uygulama açılışında denetleyicilerin hazır bulmayı beklediği ortak durumu doldurur: bağlantı cümlesi
    /// (Web.config connectionStrings "A_MODEL"), firma/dönem (appSettings FirmaNo, DonemNo), sistem ayarları
    /// (MMX_001_SETTING), M120 ayarları (MMX_001_M120_SETTING) ve BLL_SABIT'in kullanıcı ve ambar listeleri
    /// (BLL_SABIT.KullaniciVeDepoGetir isteği yapanı ?client_id= ile bu listede arar).
    /// </summary>
    public static class UygulamaBaslangic
    {
        /// <summary>Açılışta ayarlar ya da listeler okunamadıysa hata; site yine de çalışır, hata sunucu çıktısına yazılır.</summary>
        public static Exception BaslangicHatasi { get; private set; }

        public static void Baslat()
        {
            try
            {
                // A failure is recorded, not rethrown, so the application starts with whatever
                // loaded before the error.
                Yukle();
            }
            catch (Exception ex)
            {
                BaslangicHatasi = ex;
                Console.Error.WriteLine("PL_WEB_API başlangıç hatası: " + ex);
            }
        }

        private static void Yukle()
        {
            // Filled only once; a connection string that is already set is kept.
            if (BaseRepository.conStr == string.Empty)
                BaseRepository.conStrDoldur();

            // Needs the connection string from above, so this order must stay.
            BaseRepository.sistemAyarlari = new BLL_MMX_SETTING().SistemAyariGetir();
            BaseRepository.m120Ayarlari = new BLL_MMX_M120_SETTING().M120AyarlariGetirApplicationStart();

            BLL_SABIT.kullaniciListesi = new BLL_VW_MMX_CLIENT().GetAll().ToList();
            // Throws if FirmaNo is not a short number; by then the user list is already loaded.
            short firmaNo = short.Parse(BaseRepository.firmaConfig.FirmaNo);
            BLL_SABIT.depoListesi = new BLL_L_CAPIWHOUSE().GetAll(a => a.FIRMNR == firmaNo).ToList();
        }
    }
}
