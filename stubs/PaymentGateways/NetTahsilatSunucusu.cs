// Stand-in for NetTahsilat's SOAP services, because they can't be reached here: the payment web service
// (IPaymentWebService, /nettahsilat/PaymentWebService.svc, data contracts of NetahsilatGold.PaymentWebService.Models)
// and the vendor (sub-dealer) service (IVendorPaymentService, /nettahsilat/VendorPaymentService.svc, data contracts of
// eCozum.Practices.VPos.Entity), SOAP 1.1 over HTTP as BasicHttpBinding sends it, with the operations the pages call:
//   GetPaymentSetListBinNumber / GetVirtualPosList / GetVirtualPosListBinNumber / GetVirtualPosListWithBinInfo: the
//     dealer's virtual POSes (gateways.json virtualPos) with their installment commission rates; for a BIN, the POS of the
//     bank that issued the card (the test card's bank), none for an unknown BIN.
//   ProcessPayment: user name and password must match; the card number and expiry are checked (Luhn, not expired) and
//     the installment count must be one the POS offers. A 3D payment is then opened (IsSuccess, TransactionStatusId 4 =
//     pending, ThreeDUrl = /nettahsilat/3d/{PaymentGuid}).
//   /nettahsilat/3d/{guid}: the card holder's 3D step. The browser gets a form posting itself to the sale's ReturnUrl with
//     status SUCCESS (card of the test list with the right CVV) or FAIL, PaymentGuid, orderreference, vposapiid,
//     errorcode, errormessage.
//   CommitPayment(PaymentGuid): a 3D-verified, not yet committed payment is charged by KartKurallari; SaleResult carries
//     IsSuccess, TransactionId, ProvisionNumber, ReferenceCode, ClientReferenceCode, BankMessage.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PaymentGateways
{
    public class NetTahsilatSunucusu
    {
        private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace tem = "http://tempuri.org/";
        private static readonly XNamespace nsOdeme = "http://schemas.datacontract.org/2004/07/NetahsilatGold.PaymentWebService.Models";
        private static readonly XNamespace nsBayi = "http://schemas.datacontract.org/2004/07/eCozum.Practices.VPos.Entity";

        private class Odeme
        {
            public string Guid, ClientReferenceCode, ReturnUrl, KartNo, Cvv;
            public int Ay, Yil, Taksit, VPosId, TransactionId;
            public decimal Tutar;
            public bool Dogrulandi, Tamamlandi;
        }

        private readonly Ayarlar ayar;
        private readonly string kok;
        private readonly ConcurrentDictionary<string, Odeme> odemeler = new ConcurrentDictionary<string, Odeme>();
        private int sonIslem = 300000;

        public NetTahsilatSunucusu(Ayarlar ayar, string kok) { this.ayar = ayar; this.kok = kok; }

        public void Isle(Istek istek)
        {
            if (istek.Yol.StartsWith("/nettahsilat/3d/")) { UcD(istek); return; }
            XNamespace ns;
            if (istek.Yol.EndsWith("/PaymentWebService.svc")) ns = nsOdeme;
            else if (istek.Yol.EndsWith("/VendorPaymentService.svc")) ns = nsBayi;
            else { istek.Yaz(404, "text/plain", "not found"); return; }

            XElement islem = XDocument.Parse(istek.Govde).Root.Element(soap + "Body").Elements().First();
            string ad = islem.Name.LocalName;
            XElement auth = Param(islem, "authInfo");
            bool yetkili = ayar.netTahsilat.Any(u => u.userName == Deger(auth, "UserName") && u.password == Deger(auth, "Password"));
            XElement sonuc;
            switch (ad)
            {
                case "GetPaymentSetListBinNumber":
                    sonuc = yetkili ? OdemeSetleri(Deger(islem, "binNumber")) : Liste(ns, "PaymentSetResult", Alan("IsSuccess", false), Alan("Message", "Kullanıcı adı ya da şifre hatalı"));
                    break;
                case "GetVirtualPosList":
                    sonuc = PosDizisi(yetkili ? ayar.virtualPos : new List<SanalPosTanimi>());
                    break;
                case "GetVirtualPosListBinNumber":
                    sonuc = PosDizisi(yetkili ? BinPoslari(Deger(islem, "binNumber")) : new List<SanalPosTanimi>());
                    break;
                case "GetVirtualPosListWithBinInfo":
                    {
                        TestKarti kart = KartKurallari.Bul(ayar, Deger(islem, "binNumber"));
                        sonuc = Liste(ns, "VirtualPosListResult", Alan("BinBankName", kart == null ? null : kart.bank), Alan("IsSuccess", yetkili),
                            new XElement(nsBayi + "VirtualPoses", PosDizisi(yetkili ? ayar.virtualPos : new List<SanalPosTanimi>()).Elements()));
                        break;
                    }
                case "ProcessPayment":
                    sonuc = ProcessPayment(ns, Param(islem, "parameters"), yetkili);
                    break;
                case "CommitPayment":
                    sonuc = CommitPayment(ns, Deger(Param(islem, "parameters"), "PaymentGuid"), yetkili);
                    break;
                default:
                    istek.Yaz(500, "text/xml; charset=utf-8", Hata("Bu işlem desteklenmiyor: " + ad).ToString());
                    return;
            }
            // sonuç elemanı tempuri'de, içi veri sözleşmesinin ad alanında
            sonuc.Ns(ns);
            var cevap = new XElement(tem + (ad + "Result"), new XAttribute(XNamespace.Xmlns + "a", ns.NamespaceName), sonuc.Elements());
            var zarf = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", soap.NamespaceName),
                new XElement(soap + "Body", new XElement(tem + (ad + "Response"), cevap)));
            istek.Yaz(200, "text/xml; charset=utf-8", zarf.ToString(SaveOptions.DisableFormatting));
        }

        private XElement ProcessPayment(XNamespace ns, XElement p, bool yetkili)
        {
            if (!yetkili) return SatisSonucu(ns, false, 2, "Kullanıcı adı ya da şifre hatalı", null, null);
            XElement kart = Param(p, "CreditCard");
            var o = new Odeme
            {
                Guid = System.Guid.NewGuid().ToString(),
                ClientReferenceCode = Deger(p, "ClientReferenceCode"),
                ReturnUrl = Deger(p, "ReturnUrl"),
                KartNo = (Deger(kart, "CardNumber") ?? "").Replace(" ", ""),
                Cvv = Deger(kart, "CvcNumber"),
                Ay = Sayi(Deger(kart, "ExpMonth")),
                Yil = Sayi(Deger(kart, "ExpYear")),
                Taksit = Math.Max(1, Sayi(Deger(p, "Installment"))),
                VPosId = Sayi(Deger(p, "VirtualPosId")),
                Tutar = decimal.Parse(Deger(p, "Amount") ?? "0", CultureInfo.InvariantCulture)
            };
            SanalPosTanimi pos = ayar.virtualPos.FirstOrDefault(v => v.id == o.VPosId) ?? ayar.virtualPos.FirstOrDefault();
            o.VPosId = pos == null ? 0 : pos.id;
            if (!KartKurallari.Luhn(o.KartNo)) return SatisSonucu(ns, false, 2, "Geçersiz kart numarası", null, null);
            int yil = o.Yil < 100 ? o.Yil + 2000 : o.Yil;
            if (o.Ay < 1 || o.Ay > 12 || new DateTime(yil, o.Ay, 1).AddMonths(1) <= DateTime.Today)
                return SatisSonucu(ns, false, 2, "Kartın son kullanma tarihi geçmiş", null, null);
            if (pos == null || !pos.instalments.Contains(o.Taksit))
                return SatisSonucu(ns, false, 2, "Taksit sayısı bu sanal posta yok", null, null);
            if (o.Tutar <= 0 || string.IsNullOrEmpty(o.ReturnUrl))
                return SatisSonucu(ns, false, 2, "Tutar ve dönüş adresi gerekli", null, null);
            odemeler[o.Guid] = o;
            return SatisSonucu(ns, true, 4, null, o, kok + "/3d/" + o.Guid);
        }

        private void UcD(Istek istek)
        {
            Odeme o;
            if (!odemeler.TryGetValue(istek.Yol.Substring("/nettahsilat/3d/".Length), out o) || o.Dogrulandi)
            {
                istek.Yaz(404, "text/html; charset=utf-8", "<html><body>Ödeme bulunamadı</body></html>");
                return;
            }
            TestKarti kart = ayar.cards.FirstOrDefault(k => k.number == o.KartNo);
            // The 3D step asks the card holder nothing. It passes only when the card number is in
            // the test card list and the CVV sent with ProcessPayment matches that card. In a real
            // 3-D Secure step, the card holder is authenticated by the issuing bank, and the CVV
            // plays no part.
            o.Dogrulandi = kart != null && kart.cvv == o.Cvv;
            istek.Yaz(200, "text/html; charset=utf-8", Istek.OtomatikForm(o.ReturnUrl, new Dictionary<string, string>
            {
                { "status", o.Dogrulandi ? "SUCCESS" : "FAIL" },
                { "PaymentGuid", o.Guid },
                { "orderreference", o.ClientReferenceCode },
                { "vposapiid", o.VPosId.ToString() },
                { "errorcode", o.Dogrulandi ? "" : "3D" },
                { "errormessage", o.Dogrulandi ? "" : "3D doğrulaması başarısız" }
            }));
        }

        private XElement CommitPayment(XNamespace ns, string guid, bool yetkili)
        {
            Odeme o;
            if (!yetkili) return SatisSonucu(ns, false, 2, "Kullanıcı adı ya da şifre hatalı", null, null);
            if (guid == null || !odemeler.TryGetValue(guid, out o)) return SatisSonucu(ns, false, 2, "Ödeme bulunamadı", null, null);
            lock (o)
            {
                if (!o.Dogrulandi || o.Tamamlandi) return SatisSonucu(ns, false, 2, "Ödeme 3D doğrulanmamış ya da tamamlanmış", o, null);
                o.Tamamlandi = true;
            }
            KartSonucu s = KartKurallari.Kontrol(ayar, o.KartNo, o.Ay, o.Yil, o.Cvv, o.Tutar, true);
            o.TransactionId = System.Threading.Interlocked.Increment(ref sonIslem);
            XElement r = SatisSonucu(ns, s.Onay, s.Onay ? 1 : 2, s.Onay ? null : s.Mesaj, o, null);
            r.Add(Alan("BankMessage", s.Kod + " " + s.Mesaj));
            if (s.Onay)
            {
                r.Add(Alan("ProvisionNumber", s.OnayKodu));
                r.Add(Alan("ReferenceCode", "NT" + o.TransactionId));
            }
            return r;
        }

        private XElement SatisSonucu(XNamespace ns, bool basarili, int durum, string mesaj, Odeme o, string ucdUrl)
        {
            var r = new XElement("SaleResult",
                Alan("ClientReferenceCode", o == null ? null : o.ClientReferenceCode),
                Alan("InternalMessage", mesaj),
                Alan("IsSuccess", basarili),
                Alan("PaymentGuid", o == null ? null : o.Guid),
                Alan("ThreeDUrl", ucdUrl),
                Alan("TransactionId", o == null ? 0 : o.TransactionId));
            if (ns == nsBayi) r.Add(Alan("TransactionStatusId", durum));
            else r.Add(Alan("TransactionStatus", durum == 1 ? "Success" : durum == 4 ? "Pending" : "Fail"));
            return r;
        }

        private XElement OdemeSetleri(string bin)
        {
            var setler = BinPoslari(bin).Select(p => new XElement(nsOdeme + "PaymentSet",
                Alan("BankName", p.bank),
                new XElement(nsOdeme + "Installments", p.instalments.Select((t, i) => new XElement(nsOdeme + "PaymentSetInstallment",
                    Alan("CommissionRate", p.rates[i]), Alan("Installment", t)).Ns(nsOdeme))),
                Alan("VirtualPosId", p.id)).Ns(nsOdeme));
            return new XElement("PaymentSetResult", Alan("IsSuccess", true), Alan("Message", null), new XElement("PaymentSets", setler)).Ns(nsOdeme);
        }

        private XElement PosDizisi(IEnumerable<SanalPosTanimi> poslar)
        {
            return new XElement("Dizi", poslar.Select(p => new XElement(nsBayi + "VirtualPos",
                Alan("BankName", p.bank),
                new XElement("ComissionRates", p.instalments.Select((t, i) => new XElement(nsBayi + "ComissionRate",
                    Alan("Instalment", t), Alan("Rate", p.rates[i])).Ns(nsBayi))),
                Alan("VPosId", p.id)).Ns(nsBayi)));
        }

        private List<SanalPosTanimi> BinPoslari(string bin)
        {
            TestKarti kart = KartKurallari.Bul(ayar, bin);
            return ayar.virtualPos.Where(p => kart != null && p.bank == kart.bank).ToList();
        }

        private static XElement Liste(XNamespace ns, string ad, params object[] icerik)
        {
            return new XElement(ad, icerik).Ns(ns);
        }

        private static XElement Alan(string ad, object deger)
        {
            if (deger == null) return null;
            string s = deger is bool ? ((bool)deger ? "true" : "false") : Convert.ToString(deger, CultureInfo.InvariantCulture);
            return new XElement(ad, s);
        }

        private static XElement Param(XElement e, string ad)
        {
            return e == null ? null : e.Elements().FirstOrDefault(x => x.Name.LocalName == ad);
        }

        private static string Deger(XElement e, string ad)
        {
            XElement x = e == null ? null : e.Descendants().FirstOrDefault(d => d.Name.LocalName == ad);
            return x == null ? null : x.Value;
        }

        private static int Sayi(string s) { int i; int.TryParse(s, out i); return i; }

        private static XElement Hata(string mesaj)
        {
            return new XElement(soap + "Envelope", new XElement(soap + "Body", new XElement(soap + "Fault",
                new XElement("faultcode", "s:Client"), new XElement("faultstring", mesaj))));
        }
    }

    internal static class XmlUzanti
    {
        /// <summary>Adı ad alanı olmayan alt elemanları (ve kendini) verilen ad alanına taşır; alt elemanları adlarına göre
        /// (DataContractSerializer'ın beklediği sırayla, ordinal) dizer.</summary>
        public static XElement Ns(this XElement e, XNamespace ns)
        {
            if (e.Name.Namespace == XNamespace.None) e.Name = ns + e.Name.LocalName;
            var cocuklar = e.Elements().ToList();
            foreach (XElement c in cocuklar)
                if (c.Name.Namespace == XNamespace.None) c.Name = ns + c.Name.LocalName;
            if (cocuklar.Select(c => c.Name.LocalName).Distinct().Count() == cocuklar.Count)
            {
                foreach (XElement c in cocuklar) c.Remove();
                e.Add(cocuklar.OrderBy(c => c.Name.LocalName, StringComparer.Ordinal));
            }
            return e;
        }
    }
}
