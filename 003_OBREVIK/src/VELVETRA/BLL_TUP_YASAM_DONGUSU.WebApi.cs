/*
 * Shorter overload of `Ekle` that forwards every argument unchanged to the full overload and fixes
 * the trailing ones.
 */
using MELVEREX.Model;

namespace OBREVIK.VELVETRA
{
    public partial class BLL_TUP_YASAM_DONGUSU
    {
        /// <summary>Yaşam döngüsü hareketi; satış tipi ve son giriş gaz miktarı olmadan, tüp durumu güncellenerek.</summary>
        public ZEN_TUP_YASAM_DONGUSU Ekle(string tupBarkod, string tydAciklama, short hareketTipi, string islemNo, string islemPartiNo, int stokHareketID, int teslimEdenCari, int teslimAlanCari, int tkkID, int cariID, short islemHedefDepoID, short islemKaynakDepoID, double sonIslemFiyati, int? islemiYapanKullaniciID, short? depozitoDurumu)
        {
            // The three nulls and the final true are passed positionally, so they must stay
            // aligned with the full overload's parameter order.
            return Ekle(tupBarkod, tydAciklama, hareketTipi, islemNo, islemPartiNo, stokHareketID, teslimEdenCari, teslimAlanCari, tkkID, cariID, islemHedefDepoID, islemKaynakDepoID, sonIslemFiyati, islemiYapanKullaniciID, depozitoDurumu, null, null, null, true);
        }
    }
}
