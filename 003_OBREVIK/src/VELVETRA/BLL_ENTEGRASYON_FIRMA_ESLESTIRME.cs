/*
 * Looks up, adds or updates ZEN_ENTEGRASYON_FIRMA_ESLESTIRME rows on top of the inherited
 * BllBaseAbstract data access. Callers can check for an existing match by firm, type and code,
 * then save through the method that picks insert or update.
 */
using System.Linq;
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public class BLL_ENTEGRASYON_FIRMA_ESLESTIRME : BllBaseAbstract<ZEN_ENTEGRASYON_FIRMA_ESLESTIRME>
    {
        /// <summary>
        /// Finds an existing row with the same ENTEGRASYON_FIRMA_ID, ENTEGRASYON_TUR and
        /// ENTEGRASYON_KOD as the argument. Returns null when none matches.
        /// </summary>
        public ZEN_ENTEGRASYON_FIRMA_ESLESTIRME EslestirmeKontrol(ZEN_ENTEGRASYON_FIRMA_ESLESTIRME eslestirmeBilgi)
        {

            var firmaID = eslestirmeBilgi.ENTEGRASYON_FIRMA_ID;
            var entegrasyonKodu = eslestirmeBilgi.ENTEGRASYON_KOD;
            var eslestirmeTuru = eslestirmeBilgi.ENTEGRASYON_TUR;
            var eslestirme = new BLL_ENTEGRASYON_FIRMA_ESLESTIRME().GetAll(a => a.ENTEGRASYON_FIRMA_ID == firmaID && a.ENTEGRASYON_TUR == eslestirmeTuru && a.ENTEGRASYON_KOD == entegrasyonKodu).FirstOrDefault();

            return eslestirme;
        }
        public ZEN_ENTEGRASYON_FIRMA_ESLESTIRME FirmaEslestirmeEkleGuncelle(ZEN_ENTEGRASYON_FIRMA_ESLESTIRME eklenecekNesne)
        {
            // A positive ID means the row already exists and is updated. Zero or a negative ID
            // inserts it.
            if (eklenecekNesne.ID > 0)
                new BLL_ENTEGRASYON_FIRMA_ESLESTIRME().Update(eklenecekNesne);
            else
                new BLL_ENTEGRASYON_FIRMA_ESLESTIRME().Add(eklenecekNesne);

            return eklenecekNesne;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public ZEN_ENTEGRASYON_FIRMA_ESLESTIRME FirmaEslestirmeGetirID(int id)
        {
            return GetAll(a => a.ID == id).FirstOrDefault();
        }
    }
}
