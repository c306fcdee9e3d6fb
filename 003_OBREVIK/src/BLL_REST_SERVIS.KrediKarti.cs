using System;
using System.Linq;
using MELVEREX.Entities;
using MELVEREX.Model;

namespace OBREVIK
{
    public partial class BLL_REST_SERVIS
    {
        /// <summary>
        /// Sanal pos ödeme sayfalarında (Tosla, Sipay, NetTahsilat dönüş sayfaları) çekilen kredi kartı tahsilatını
        /// tahsilat/ödeme tablosuna (MMX_001_01_COLLECTION_PAYMENT, CP_TYPE 100) yazar; Logo'ya aktarım bu tablodan yapılır.
        /// Aynı fiş numarasıyla (banka işlem numarası) yazılmış tahsilat ikinci kez yazılmaz. Sonuc: 1 yazıldı, 2 zaten var.
        /// </summary>
        public IslemSonucu KrediKartiTahsilatOdemeKaydet(MMX_001_01_COLLECTION_PAYMENT eklenecekKayit)
        {
            IslemSonucu sonuc = new IslemSonucu();
            var bll = new BLL_MMX_COLLECTION_PAYMENT();
            string fisNo = eklenecekKayit.FICHE_NO;
            int? cpType = eklenecekKayit.CP_TYPE;
            // A record without a fiche number skips the duplicate check. The check matches both
            // number and CP_TYPE.
            if (!string.IsNullOrEmpty(fisNo) && bll.GetAll(a => a.FICHE_NO == fisNo && a.CP_TYPE == cpType).Any())
            {
                sonuc.Sonuc = 2;
                sonuc.SonucMesaji = fisNo + " numaralı tahsilat daha önce kaydedilmiş.";
                return sonuc;
            }
            // Defaults are filled only for fields left null by the caller.
            eklenecekKayit.TITLE = eklenecekKayit.TITLE ?? "Kredi kartı tahsilatı";
            eklenecekKayit.CREATED_DATE = eklenecekKayit.CREATED_DATE ?? DateTime.Now;
            eklenecekKayit.EXPIRY_DATE = eklenecekKayit.EXPIRY_DATE ?? DateTime.Now;
            sonuc.SonucJSON = bll.TempTahsilatOdemeEkleGuncelle(eklenecekKayit);
            sonuc.Sonuc = 1;
            return sonuc;
        }
    }
}
