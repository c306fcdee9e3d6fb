using System;
using SanalPosEntities;

namespace PL_WEB_API.Melridex
{
    /// <summary>
    /// Melridex paket ve lisans satın alma (ödeme sayfası, QSPrm.Uygulama == 2). Paketler ve lisans süreleri lisans
    /// sunucusunun veritabanındadır (OBVOTIX: TBL_LISANS, TBL_UYGULAMA_PAKET), bu sitenin bağlantısı yoktur; ödeme
    /// sayfası da bu yolda karttan tutar çekmez. Ödemesi alınmamış paket açılmaz, lisans uzatılmaz: istek reddedilir.
    /// </summary>
    public class Araclar
    {
        /// <summary>
        /// Both methods throw on every call and change nothing, so callers must expect the
        /// exception.
        /// </summary>
        public void PaketSatinAl(QSPrm qsPrm)
        {
            // The module ID appears only in the message text.
            throw new InvalidOperationException("Paket satın alma lisans sunucusunda yapılır; ödemesi alınmamış paket (modül " + qsPrm.MelridexModulID + ") açılmaz.");
        }

        public void LisansTarihiGuncelle(QSPrm qsPrm)
        {
            throw new InvalidOperationException("Lisans süresi lisans sunucusunda uzatılır; ödemesi alınmamış lisans uzatılmaz.");
        }
    }
}
