using System;
using System.Linq;
using System.ServiceModel;
using System.Web;
using MELVEREX;
using Newtonsoft.Json;
using PL_WEB_API.Araclar;
using SanalPosEntities;

namespace PL_WEB_API.aspx.Sanalpos
{
    /// <summary>Sanal pos sayfalarının yardımcıları.</summary>
    public class Araclar
    {
        /// <summary>
        /// Ödeme bilgilerini sayfa adresinin "spd" parametresinden okur: ödeme bağlantısını hazırlayan uygulama
        /// QSPrm'yi JSON yapıp YardimciMetodlar.AesCbcEncrypt ile şifreler (tutar ve cari bağlantıda değiştirilemesin).
        /// Parametre yoksa boş QSPrm döner; çözülemeyen parametre hatadır.
        /// </summary>
        public QSPrm qsPrm()
        {
            // This reads from the current HTTP request, so it works only while a request is being
            // handled.
            string spd = HttpContext.Current.Request.QueryString.Get("spd");
            if (string.IsNullOrEmpty(spd))
            {
                return new QSPrm();
            }
            // Query-string decoding turns '+' in the Base64 text into spaces, so they are put back
            // before decrypting.
            string json = new YardimciMetodlar().AesCbcDecrypt(spd.Replace(' ', '+'));
            // A JSON literal null deserializes to null, so this falls back to an empty QSPrm and
            // callers never get null.
            return JsonConvert.DeserializeObject<QSPrm>(json) ?? new QSPrm();
        }

        public class BinIslemleri
        {
            /// <summary>
            /// Kartın BIN numarasına göre ödemenin geçeceği sanal pos: NetTahsilat üst bayi servisinin bu BIN için verdiği
            /// (kartı çıkaran bankanın) sanal poslarından ilki; servis tanımlı değilse ya da pos yoksa null.
            /// </summary>
            public int? vPosIdGetir(string bin)
            {
                var ayar = BaseRepository.m120Ayarlari?.sanalPos?.netTahsilat;
                if (ayar == null || string.IsNullOrEmpty(ayar.ustBayiServisAdresi) || string.IsNullOrEmpty(bin))
                {
                    return null;
                }
                // The service URL's scheme decides the binding: https needs BasicHttpsBinding, and
                // any other scheme gets BasicHttpBinding.
                Uri u = new Uri(ayar.ustBayiServisAdresi);
                System.ServiceModel.Channels.Binding binding;
                if (u.Scheme.ToLower() == "https")
                    binding = new BasicHttpsBinding();
                else
                    binding = new BasicHttpBinding();
                var client = new svcNetTahsilatWelrovel.VendorPaymentServiceClient(binding, new EndpointAddress(ayar.ustBayiServisAdresi));
                var auth = new svcNetTahsilatWelrovel.AuthenticationInfo { UserName = ayar.apiKullaniciAdi, Password = ayar.apiSifre };
                // A null answer from the service counts as no pos, so the method returns null.
                var poslar = client.GetVirtualPosListBinNumber(auth, bin) ?? new svcNetTahsilatWelrovel.VirtualPos[0];
                return poslar.Select(a => (int?)a.VPosId).FirstOrDefault();
            }
        }
    }
}
