using System;
using MELVEREX.Model;

namespace OBREVIK
{
    public partial class BLL_CLFLINE
    {
        /// <summary>
        /// Fatura kaydının (BLL_INVOICE.FaturaKaydet) kullandığı biçim: satış elemanı, belge tarihi ve kaydı yapan kullanıcı
        /// bu adlarla verilir; hareket CariHareketEkle'nin asıl biçimiyle eklenir.
        /// </summary>
        public LG_001_01_CLFLINE CariHareketEkle(double islemTutari, int cariID,
            short trCode, int kaynakRef, string tranNo, string docode, short moduleNr,
            string aciklama, double bankTrRate, double bankTrNet, short sign, int bankAccRef, int SalesManRef,
            DateTime docDate, MELVEREX.Entities.SatirEkBilgi ekBilgi, double? trNet, short? affectRisk, int authorizeUser)
        {
            // Passes an empty batch number. Credit number, approval number and department take
            // their defaults, and the empty GUID means a new one is always generated.
            return CariHareketEkle(islemTutari, cariID, trCode, kaynakRef, tranNo, docode, moduleNr, aciklama, bankTrRate, bankTrNet,
                sign, bankAccRef, SalesManRef, docDate, ekBilgi, trNet, affectRisk, authorizeUser, "");
        }
    }
}
