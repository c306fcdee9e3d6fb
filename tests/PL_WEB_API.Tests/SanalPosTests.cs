/*
 * Drives the payment pages end to end through the shared SanalPosSite. Each test builds an spd
 * value, loads and fills the card form, follows the gateway's 3D form or redirect back to the
 * site's return page, and then checks whether a collection record was written. Tahsilat finds that
 * record by fiche number. The Tosla and NetTahsilat paths use the gateway's order ID or client
 * reference code as that number. The Default setting selects Sipay and the "Tosla" setting selects
 * Tosla.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace PL_WEB_API.Tests
{
    /// <summary>Sanal pos ödeme sayfaları, ödeme servislerinin stand-in'lerine karşı (test kartları: stubs/PaymentGateways/gateways.json).</summary>
    [Collection("sanalpos")]
    public class SanalPosTests
    {
        private readonly SanalPosSite site;
        public SanalPosTests(SanalPosSite site) { this.site = site; }

        /// <summary>
        /// CariID 7 here is what the approved Tosla test later expects as CLCARD_ID; IslemNo stays
        /// null unless a reference is passed.
        /// </summary>
        private static string Spd(decimal tutar, string islemNo = null, string settingName = "Default")
        {
            return SanalPosSite.Spd(new { settingName, Tutar = tutar, Aciklama = "Fatura ödemesi", CariID = 7, Tur = 1, salesmanRef = 3, IslemNo = islemNo });
        }

        /// <summary>Tahsilat tablosunda (MMX_001_01_COLLECTION_PAYMENT) fiş numarası verilen kayıt, Belge/TempTahsilatOdemeGetirID ile.</summary>
        private JToken Tahsilat(string fisNo)
        {
            // Only IDs 1 to 20 are scanned and the first matching FICHE_NO wins; a record with a
            // higher ID is not found, and the method returns null.
            for (int id = 1; id <= 20; id++)
            {
                JToken kayit = site.Api("Belge/TempTahsilatOdemeGetirID", "tahsilatOdemeID", id.ToString())["SonucJSON"];
                if (kayit != null && kayit.Type == JTokenType.Object && (string)kayit["FICHE_NO"] == fisNo)
                    return kayit;
            }
            return null;
        }

        /// <summary>anasayfa'da kart bilgileri gönderilir; Tosla'nın 3D sonuç formu dönüş sayfasına gönderilir.</summary>
        private Tuple<string, string> ToslaOde(string kart, string cvv)
        {
            // settingName "Tosla" selects the setting whose aktifOdemeSistemi is 4, so the card
            // post goes to Tosla instead of Sipay.
            string sayfa = "/aspx/Sanalpos/anasayfa.aspx?spd=" + Spd(150m, settingName: "Tosla");
            var form = SanalPosSite.Form(site.Get(sayfa));
            string banka = site.Post(sayfa, SanalPosSite.Doldur(form.Item2,
                "name", "Ali Veli", "cardnumber", kart, "expirationdate", "12/30", "securitycode", cvv));
            // The response is the gateway's 3D page; only its form posting to the Tosla return
            // page is used, and that form's OrderId later serves as the fiche number.
            var ucd = SanalPosSite.Form(banka, "/aspx/sanalpos/tosla/returnurl.aspx");
            Assert.NotNull(ucd);
            string siparis = ucd.Item2.First(a => a.Key == "OrderId").Value;
            // Posting that form to its action gives the site's result page, which is returned
            // together with the order ID.
            return Tuple.Create(siparis, site.Post(ucd.Item1, ucd.Item2));
        }

        [Fact]
        public void ToslaOdemesiOnaylanincaTahsilatYazilir()
        {
            var odeme = ToslaOde("4155650100416111", "715");
            Assert.Contains("Ödemeniz alındı", odeme.Item2);
            JToken tahsilat = Tahsilat(odeme.Item1);
            Assert.NotNull(tahsilat);
            Assert.Equal(150.0, (double)tahsilat["TOTAL"]);
            Assert.Equal(7, (int)tahsilat["CLCARD_ID"]);
            Assert.Equal(100, (int)tahsilat["CP_TYPE"]);
        }

        [Fact]
        public void ToslaOdemesiReddedilinceTahsilatYazilmaz()
        {
            // bakiyesi olmayan test kartı: banka yanıt kodu 51
            var odeme = ToslaOde("4546711234567894", "000");
            Assert.Contains("Yetersiz bakiye", odeme.Item2);
            Assert.DoesNotContain("Ödemeniz alındı", odeme.Item2);
            Assert.Null(Tahsilat(odeme.Item1));
        }

        [Fact]
        public void AnasayfaAyardakiOdemeSisteminiKullanir()
        {
            // Default ayarında etkin sistem Sipay (2): kart bilgileri Sipay'in 3D formuyla gider
            string sayfa = "/aspx/Sanalpos/anasayfa.aspx?spd=" + Spd(150m);
            var form = SanalPosSite.Form(site.Get(sayfa));
            string cevap = site.Post(sayfa, SanalPosSite.Doldur(form.Item2,
                "name", "Ali Veli", "cardnumber", "4155650100416111", "expirationdate", "12/30", "securitycode", "715"));
            Assert.Contains("/aspx/Sanalpos/sipay/3dUrl.aspx", cevap);
            Assert.DoesNotContain("tosla/returnurl.aspx", cevap.ToLowerInvariant());
        }

        [Fact]
        public void SipayOdemesiBankaOnaylayincaOdenecekTutarinTamamiylaYazilir()
        {
            // kuruşlu tutar; formdaki çekilecek tutar alanı ödenecek tutarın altına indirilmiş gönderilir
            string sayfa = "/aspx/Sanalpos/anasayfa.aspx?spd=" + Spd(150.50m);
            var form = SanalPosSite.Form(site.Get(sayfa));
            // hdnOdenecekTutar is forced to 1, yet the total checked on the Sipay form below must
            // still be 150.50, the amount carried inside spd.
            site.Post(sayfa, SanalPosSite.Doldur(form.Item2, "hdnOdenecekTutar", "1",
                "name", "Ali Veli", "cardnumber", "4155650100416111", "expirationdate", "12/30", "securitycode", "715"));

            // 3dUrl.aspx is loaded without spd, so it depends on the cookies from the previous
            // post on the same client.
            var sipay = SanalPosSite.Form(site.Get("/aspx/Sanalpos/sipay/3dUrl.aspx"));
            string fisNo = sipay.Item2.First(a => a.Key == "invoice_id").Value;
            // InvariantCulture parses the total with a dot separator whatever the machine culture
            // is.
            Assert.Equal(150.50m, decimal.Parse(sipay.Item2.First(a => a.Key == "total").Value, System.Globalization.CultureInfo.InvariantCulture));

            // bankadan dönmeyen istek ödemeyi kaydetmez
            site.Get("/aspx/Sanalpos/sipay/returnUrl.aspx?sipay_status=1&invoice_id=1");
            Assert.Null(Tahsilat(fisNo));

            // Yonlendirme posts the 3D form to the gateway process and the page at the returned
            // Location is then loaded; only after this must a record exist with the full 150.5.
            site.Get(site.Yonlendirme(sipay.Item1, sipay.Item2));
            Assert.Equal(150.5, (double)Tahsilat(fisNo)["TOTAL"]);
        }

        [Fact]
        public void SipayTaksitleriKartinBinineGoreListelenir()
        {
            string adres = "/aspx/Sanalpos/ajax.aspx?spd=" + Spd(150m) + "&t=BinKodunaGoreTaksitTablosu";
            // Each call posts a BIN as deger and reads the installments counts from
            // number_installments of the first array element.
            Func<string, int[]> taksitler = bin => JArray.Parse(site.Post(adres, new Dictionary<string, string> { { "deger", bin } }))[0]["number_installments"]
                .Select(t => (int)t["installments"]).ToArray();
            Assert.Equal(new[] { 1, 2, 3, 6, 9 }, taksitler("415565"));   // kredi kartı
            Assert.Equal(new[] { 1 }, taksitler("979203"));               // banka kartı: tek çekim
        }

        [Fact]
        public void NetTahsilatOdemesiSuccessIleOnaylanipTahsilatYazilir()
        {
            // Calls ProcessPayment on the gateway directly with islemNo as ClientReferenceCode, so
            // the record written on return is looked up by that same code.
            Func<string, string, string> ode = (islemNo, cvv) =>
            {
                // anasayfa'nın alt bayi yolu gibi: ProcessPayment, dönüş adresi netTahsilat/returnUrl.aspx?spd=
                string donus = site.Url + "/aspx/Sanalpos/netTahsilat/returnUrl.aspx?spd=" + Spd(150m, islemNo);
                string cevap = site.Soap(site.Gateways + "/nettahsilat/VendorPaymentService.svc", "IVendorPaymentService/ProcessPayment",
                    "<ProcessPayment xmlns=\"http://tempuri.org/\" xmlns:a=\"http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity\">" +
                    "<authInfo><a:Password>nt-test-1234</a:Password><a:UserName>nt-test</a:UserName></authInfo><parameters><a:Amount>150</a:Amount>" +
                    "<a:ClientReferenceCode>" + islemNo + "</a:ClientReferenceCode><a:CreditCard><a:CardHolderName>Ali Veli</a:CardHolderName>" +
                    "<a:CardNumber>5571135571135575</a:CardNumber><a:CvcNumber>" + cvv + "</a:CvcNumber><a:ExpMonth>12</a:ExpMonth><a:ExpYear>2030</a:ExpYear>" +
                    "</a:CreditCard><a:Installment>1</a:Installment><a:ReturnUrl>" + System.Security.SecurityElement.Escape(donus) + "</a:ReturnUrl>" +
                    "<a:Use3d>true</a:Use3d><a:VirtualPosId>12</a:VirtualPosId></parameters></ProcessPayment>");
                // ThreeDUrl is cut from the SOAP response with a regex; an empty match would make
                // Tam turn the Get into a request for the site's own Url.
                string ucdUrl = System.Text.RegularExpressions.Regex.Match(cevap, "ThreeDUrl>([^<]*)<").Groups[1].Value;
                var ucd = SanalPosSite.Form(site.Get(ucdUrl));
                return site.Post(ucd.Item1, ucd.Item2);
            };

            // The two cases differ only in reference code and CVV: 000 is expected to succeed and
            // 999 to fail 3D verification.
            string basarili = ode("NT-1001", "000");
            Assert.Contains("Ödemeniz alındı", basarili);
            Assert.NotNull(Tahsilat("NT-1001"));

            // 3D doğrulaması başarısız (status FAIL): ödeme onaylanmaz, tahsilat yazılmaz
            string basarisiz = ode("NT-1002", "999");
            Assert.Contains("3D doğrulaması başarısız", basarisiz);
            Assert.Null(Tahsilat("NT-1002"));
        }
    }
}
