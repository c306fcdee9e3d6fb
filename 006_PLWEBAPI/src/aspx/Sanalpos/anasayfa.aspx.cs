/*
 * Runs a card payment form: each request reads query parameters through Araclar().qsPrm(), loads
 * the M120 settings named by qsPrm.settingName, and fills the amount labels and hidden fields.
 * btnDevamEt_Click picks one payment path from qsPrm.Uygulama and sanalPos.aktifOdemeSistemi. Each
 * provider method reads the card inputs and hidden amount fields, calls a remote service, and then
 * does one of three things: redirects to a 3D page, writes a script that opens one in a new
 * window, or shows the error panel. qsPrm and m120Ayarlari are rebuilt by Page_Load on every
 * request, so the click handlers rely on Page_Load having run first. Data for the return pages
 * goes through Session and Application.
 */
using OBREVIK;
using MELVEREX;
using MELVEREX.Entities;
using PL_WEB_API.svcNetTahsilat;
using static PL_WEB_API.aspx.Sanalpos.Tosla.ToslaEntity;
using SanalPosEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using PL_WEB_API.aspx.Sanalpos.Akbank.Model;

namespace PL_WEB_API.aspx.Sanalpos
{
    public partial class anasayfa : System.Web.UI.Page
    {
        #region evt
        /// <summary>
        /// Replaced in Page_Load on every request, so values set during one postback reach later
        /// requests only through what is stored in Session or Application.
        /// </summary>
        private QSPrm qsPrm = new QSPrm();
        /// <summary>
        /// Filled in Page_Load; every provider method reads its credentials, base URLs and switches
        /// from the sanalPos member of this object.
        /// </summary>
        private AyarEntityM120 m120Ayarlari = new AyarEntityM120();
        private BLL_MMX_M120_SETTING bllm120 = new BLL_MMX_M120_SETTING();
        protected void Page_Load(object sender, EventArgs e)
        {
            // ServicePointManager settings are process-wide, so they also apply to every later
            // outgoing connection in the application, not only to this page's calls.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            qsPrm = new Araclar().qsPrm();
            // A missing settingName falls back to "Default". The name is also copied into the
            // static BaseRepository.m120settingName, which all concurrent requests share.
            qsPrm.settingName = qsPrm.settingName ?? "Default";
            BaseRepository.m120settingName = qsPrm.settingName;

            m120Ayarlari = bllm120.GetAyarEntity(qsPrm.settingName);

            // The ?? guard only covers the topic1 check; if topic1 is non-null then sanalPos was
            // non-null, so the second access cannot fail. A null webContent still passes the != ""
            // test.
            if((m120Ayarlari.sanalPos??new SanalPos()).topic1!=null && m120Ayarlari.sanalPos.topic1.webContent!="") {
                ltrTaksitTablosu.Text = m120Ayarlari.sanalPos.topic1.webContent;
            }

            // The UTC tick count has 18 digits, so keeping 15 drops the last three and the value
            // changes every 1000 ticks (0.1 ms). It is regenerated on postbacks too, so handlers
            // use the postback's number.
            qsPrm.IslemNo = DateTimeOffset.Now.UtcTicks.ToString().Substring(0, 15);

            if (!IsPostBack)
            {
                // Math.Round uses banker's rounding by default, e.g. 10.125 becomes 10.12 and
                // 10.135 becomes 10.14. The rounded value is written once to all labels and both
                // hidden fields.
                qsPrm.Tutar = Math.Round(qsPrm.Tutar, 2);
                ltrTutar.Text = qsPrm.Tutar.ToString();
                ltrTutarAylik.Text = qsPrm.Tutar.ToString();
                ltrTutarToplam.Text = qsPrm.Tutar.ToString();
                hdnToplamTutar.Value = qsPrm.Tutar.ToString();
                hdnOdenecekTutar.Value = qsPrm.Tutar.ToString();
                // Throws NullReferenceException when the query gave no Aciklama.
                txtAciklama.Value = qsPrm.Aciklama.ToString();
            }
            else
            {
                // çekilecek tutar ödenecek tutarın altına inemez (taksit komisyonu yalnız ekler); toplam tutar hep ödenecek tutardır
                hdnToplamTutar.Value = Math.Round(qsPrm.Tutar, 2).ToString();
                // decimal.Parse uses the current culture, the same one ToString used on first
                // load. Example with query amount 100: a posted 95 is reset to 100, while a posted
                // 103.50 is kept.
                if (decimal.Parse(hdnOdenecekTutar.Value) < qsPrm.Tutar)
                {
                    hdnOdenecekTutar.Value = hdnToplamTutar.Value;
                }
            }
        }

        /// <summary>
        /// Splits expirationdate on '/' and returns [month, year]. For example "07 / 27" with yil4
        /// true gives [7, 2027]. Without a '/' the list is empty, which callers test through Count.
        /// Segments after the second are ignored, and int.Parse throws on non-numeric parts.
        /// </summary>
        private List<int> ayYilGetir(bool yil4)
        {
            List<int> list = new List<int>();

            var ayYil = expirationdate.Value.Split('/');
            if(ayYil.Length>1) {
                var ayStr = ayYil[0].ToString().Trim();
                var yilStr = ayYil[1].ToString().Trim();
                // Only a two-digit year gets the "20" prefix; a one- or three-digit year is kept
                // as typed.
                if(yil4 && yilStr.Length==2) {
                    yilStr = "20" + yilStr;
                }

                var ay = int.Parse(ayStr);
                var yil = int.Parse(yilStr);
                list.Add(ay);
                list.Add(yil);
            }
            return list;
        }

        protected void btnDevamEt_Click(object sender, EventArgs e)
        {
            // Uygulama 2 skips card charging entirely: PaketSatinAl runs when MelridexModulID is
            // positive, otherwise LisansTarihiGuncelle, and the success panel is shown.
            if (qsPrm.Uygulama == 2)
            {
                if (qsPrm.MelridexModulID > 0)
                {
                    new PL_WEB_API.Melridex.Araclar().PaketSatinAl(qsPrm);
                }
                else
                {
                    new PL_WEB_API.Melridex.Araclar().LisansTarihiGuncelle(qsPrm);
                }
                dvBasarili.Visible = true;
                dvBilgiler.Visible = false;
            }
            else if (m120Ayarlari.sanalPos.aktifOdemeSistemi == 2)
            {
                SipayOdemeSistemi();
            }
            else if (m120Ayarlari.sanalPos.aktifOdemeSistemi == 1)
            {
                // altBayi 1 uses the upper-dealer service with its own endpoint; any other value
                // uses the dealer client with its default configuration.
                if (m120Ayarlari.sanalPos.netTahsilat.altBayi == 1)
                {
                    altBayiOdemeIslemleri();
                }
                else
                {
                    bayiOdemeIslemleri();
                }
            }
            else if (m120Ayarlari.sanalPos.aktifOdemeSistemi == 3)
            {
                AkbankOdemeSistemi();
            }
            else if (m120Ayarlari.sanalPos.aktifOdemeSistemi == 4)
            {
                ToslaOdeme();
            }
            // Runs after the provider method returns, so anything the provider already put into
            // Session or sent out was built before Aciklama is refreshed. A
            // Response.Redirect(string) ends the response, so this line is not reached on that
            // path.
            qsPrm.Aciklama = txtAciklama.Value;
        }
        #endregion
        #region Helper

        #region AKBank
        /// <summary>
        /// Charges hdnToplamTutar through OdemeIslemiAkbankPOS3D, sending qsPrm.Tutar separately as
        /// TUTAR, with a fresh GUID per attempt. It stores the returned 3D HTML in Session["rf"]
        /// and qsPrm in Session["qsPrm"], then writes a script that opens 3dUrl.aspx under the
        /// configured returnUrl in a new window.
        /// </summary>
        private void AkbankOdemeSistemi()
        {
            MELRAVEX_BLL.Base.SanalPosOdeme odm = new MELRAVEX_BLL.Base.SanalPosOdeme();
            var krdModel = new Akbank.Model.KrediKartiModel();
            var akbAuth = new Akbank.Model.TBL_SANALPOS_AUTH();
            string odemeGuid = Guid.NewGuid().ToString();

            krdModel.KartNumarasi = cardnumber.Value;
            krdModel.KartSahibi = name.Value;
            // Parsed with the current culture, matching how Page_Load wrote the value; a value
            // that does not parse throws here before any remote call.
            krdModel.CekilecekTutarDec = decimal.Parse(hdnToplamTutar.Value);
            krdModel.CekilecekTutarStr = hdnToplamTutar.Value;
            krdModel.Cvc = securitycode.Value;
            krdModel.SonKullanim = expirationdate.Value;
            akbAuth.CLIENT_CODE = m120Ayarlari.sanalPos.akbank.clientCode;
            akbAuth.CLIENT_PASSWORD = m120Ayarlari.sanalPos.akbank.clientSifre;
            akbAuth.CLIENT_PHONE_NUMBER = "05555555555";
            akbAuth.CLIENT_URL = m120Ayarlari.sanalPos.akbank.odemeUrl;
            akbAuth.CLIENT_USER_NAME = m120Ayarlari.sanalPos.akbank.clientUserName;
            akbAuth.OZEL_ALAN_1 = m120Ayarlari.sanalPos.akbank.returnUrl;
            akbAuth.GUID = m120Ayarlari.sanalPos.akbank.storeKey;
            akbAuth.CARI_ID = qsPrm.CariID;
            akbAuth.TUTAR = qsPrm.Tutar;

            Akbank.Model.SanalPosModel ent = odm.OdemeIslemiAkbankPOS3D(krdModel, akbAuth, odemeGuid);
            // Both session keys are set before the script is written, so they exist by the time
            // the new window's request arrives.
            Session["rf"] = ent.Guvenlik3DHtmlDesign;
            Session["qsPrm"] = qsPrm;
            Response.Write("<script>");
            Response.Write("window.open('" + m120Ayarlari.sanalPos.akbank.returnUrl + "/aspx/Sanalpos/akbank/3dUrl.aspx','_blank')");
            Response.Write("</script>");
        }
        #endregion

        #region Bayi Ödeme
        /// <summary>
        /// Runs only when the expiry date parsed; otherwise it returns without showing any message.
        /// The amount charged is hdnOdenecekTutar, the card number is sent with spaces removed, and
        /// the spd query value is passed on to the return page.
        /// </summary>
        private void bayiOdemeIslemleri()
        {
            var ayYil = ayYilGetir(true);
            if (ayYil.Count>0)
            {
                var wsd = new svcNetTahsilat.PaymentWebServiceClient();
                List<CustomDynamicData> customDynamicDataing = new List<CustomDynamicData>();
                AuthenticationInfo ainfo = new AuthenticationInfo()
                {
                    Password = m120Ayarlari.sanalPos.netTahsilat.apiSifre,
                    UserName = m120Ayarlari.sanalPos.netTahsilat.apiKullaniciAdi
                };
                ProcessSaleParameters pSale = new ProcessSaleParameters()
                {
                    Amount = decimal.Parse(hdnOdenecekTutar.Value),
                    CreditCard = new CreditCard1()
                    {
                        CardHolderName = name.Value,
                        CardNumber = cardnumber.Value.Replace(" ", ""),
                        CvcNumber = securitycode.Value,
                        ExpMonth = ayYil[0],
                        ExpYear = ayYil[1]
                    },
                    ReturnUrl = m120Ayarlari.sanalPos.netTahsilat.returnUrl+ "/aspx/Sanalpos/netTahsilat/returnUrl.aspx?spd="+Request.QueryString.Get("spd"),
                    Use3d = true,
                    BonusId = -1,
                    ClientReferenceCode = qsPrm.IslemNo,
                    Installment = int.Parse(hdnTaksitSayisi.Value),
                    OrderReferenceType = OrderReferenceType.Auto,
                    TransactionType = TransactionType.Sale,
                    UseSafeKey = false,
                    VendorId = m120Ayarlari.sanalPos.netTahsilat.bayiID,
                    VirtualPosId = 1
                };
                customDynamicDataing.Add(new CustomDynamicData()
                {
                    FormCode = "sipNo",
                    IntegrationId = "",
                    Value = pSale.ClientReferenceCode
                });

                // IsSuccess decides the outcome: on success the browser goes to ThreeDUrl,
                // otherwise the service's InternalMessage is shown in the error panel.
                SaleResult res = wsd.ProcessPayment(ainfo, pSale);
                
                if (res.IsSuccess)
                {
                    dvBilgiler.Visible = false;
                    dvIslemBekle.Visible = true;
                    Response.Redirect(res.ThreeDUrl);
                }
                else
                {
                    dvBilgiler.Visible = false;
                    dvHata.Visible = true;
                    lblHata.Text = res.InternalMessage;
                }
            }
        } 
        
        /// <summary>
        /// Builds a fixed VirtualPOSAuth with testPlatform set and sends one sale through
        /// SaleTestWithNestpay.
        /// </summary>
        private void ZiraatOdemeSistemi()
        {
            //Aşağıdaki consutucure'da tanımlanan bankaya göre ödeme alınır.
            CP.VPOS.Models.VirtualPOSAuth auth_Test3D = new CP.VPOS.Models.VirtualPOSAuth()
            {
                bankCode = CP.VPOS.Services.BankService.ZiraatBankasi,
                merchantID = "100100000",
                merchantUser = "TESTAPI",
                merchantPassword = "BANK01",
                merchantStorekey = "123456",
                testPlatform = true
            };

            CP.VPOS.Models.SaleResponse ss = SaleTestWithNestpay(auth_Test3D);
        }

        /// <summary>
        /// Sends a sale built from fixed customer, card and amount values through
        /// CP.VPOS.VPOSClient.Sale and writes the response message straight into the page output.
        /// </summary>
        private CP.VPOS.Models.SaleResponse SaleTestWithNestpay(CP.VPOS.Models.VirtualPOSAuth auth)
        {

            // The same CustomerInfo instance serves as both invoice and shipping information.
            CP.VPOS.Models.CustomerInfo info = new CP.VPOS.Models.CustomerInfo()
            {
                taxNumber = "1111111111",
                emailAddress = "test@test.com",
                name = "aaaaa",
                surname = "bbbbb",
                phoneNumber = "1111111111",
                addressDesc = "adres",
                cityName = "istanbul",
                country = CP.VPOS.Enums.Country.Turkey,
                postCode = "34000",
                taxOffice = "maltepe",
                townName = "maltepe"
            };


            CP.VPOS.Models.SaleRequest sale = new CP.VPOS.Models.SaleRequest()
            {
                invoiceInfo = info,
                shippingInfo = info,
                saleInfo = new CP.VPOS.Models.SaleInfo()
                {
                    cardNameSurname = "deneme kullanici",
                    cardNumber = "5571135571135575",
                    cardExpiryDateMonth = 12,
                    cardExpiryDateYear = 2026,
                    amount = 100.5M,
                    cardCVV = "000",
                    currency = CP.VPOS.Enums.Currency.TRY,
                    installment = 1
                },
                payment3D = new CP.VPOS.Models.Payment3D()
                {
                    confirm = true,
                    returnURL = "http://localhost:54315/aspx/sanalpos/nestpay/return_url.aspx"
                },
                customerIPAddress = "1.1.1.1",
                orderNumber = Convert.ToInt32((DateTime.Now - new DateTime(1970, 1, 1)).TotalSeconds).ToString("X")
            };

            CP.VPOS.Models.SaleResponse response = CP.VPOS.VPOSClient.Sale(sale, auth);
            Response.Write(response.message);
            return response;

        }


        /// <summary>
        /// Goes through the upper-dealer VendorPaymentServiceClient. Any exception raised inside is
        /// serialized to JSON and written into the response instead of being rethrown.
        /// </summary>
        private void altBayiOdemeIslemleri()
        {
            try
            {
                var ayYil = ayYilGetir(true);
                if (ayYil.Count > 0)
                {
                    // new Uri throws for a relative or malformed address; the catch below handles
                    // it.
                    var bval = new Uri(m120Ayarlari.sanalPos.netTahsilat.ustBayiServisAdresi);

                    dynamic bnding;
                    // An https address needs BasicHttpsBinding for transport security, and any
                    // other scheme gets BasicHttpBinding. The variable is dynamic so either type
                    // can be passed to the client constructor, which is then resolved at run time.
                    if (bval.Scheme.ToLower() == "https")
                    {
                        bnding = new System.ServiceModel.BasicHttpsBinding();
                    }
                    else
                    {
                        bnding = new System.ServiceModel.BasicHttpBinding();
                    }
                    // The endpoint address comes from the static BaseRepository.m120Ayarlari,
                    // while the binding choice above used the page's own m120Ayarlari.
                    var wsd = new svcNetTahsilatWelrovel.VendorPaymentServiceClient(bnding, new System.ServiceModel.EndpointAddress(MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.ustBayiServisAdresi));
                    svcNetTahsilatWelrovel.AuthenticationInfo ainfo = new svcNetTahsilatWelrovel.AuthenticationInfo()
                    {
                        Password = m120Ayarlari.sanalPos.netTahsilat.apiSifre,
                        UserName = m120Ayarlari.sanalPos.netTahsilat.apiKullaniciAdi
                    };
                    // Virtual POS entries are fetched first. An empty list shows the "no bank
                    // defined" message and no sale is attempted.
                    var bankalar = wsd.GetVirtualPosList(ainfo).ToList();
                    if (bankalar.Count > 0)
                    {
                        svcNetTahsilatWelrovel.SaleParameters pSale = new svcNetTahsilatWelrovel.SaleParameters
                        {
                            Amount = decimal.Parse(hdnOdenecekTutar.Value),
                            CreditCard = new svcNetTahsilatWelrovel.CreditCard()
                            {
                                CardHolderName = name.Value,
                                CardNumber = cardnumber.Value.Replace(" ", ""),
                                CvcNumber = securitycode.Value,
                                ExpMonth = ayYil[0],
                                ExpYear = ayYil[1]
                            },
                            ReturnUrl = m120Ayarlari.sanalPos.netTahsilat.returnUrl + "/aspx/Sanalpos/netTahsilat/returnUrl.aspx?spd=" + Request.QueryString.Get("spd"),
                            Use3d = true,
                            BonusId = -1,
                            ClientReferenceCode = qsPrm.IslemNo,
                            Installment = int.Parse(hdnTaksitSayisi.Value),
                            UseSafeKey = false,
                        };
                        // TryParse writes 0 on failure, so the -1 start value never survives.
                        // Example: "" gives 0, which picks bankalar[0].VPosId, while "7" sends 7
                        // as is.
                        int vposID = -1;
                        int.TryParse(hdnVposID.Value, out vposID);
                        if (vposID > 0)
                        {
                            pSale.VirtualPosId = vposID;
                        }
                        else
                        {
                            pSale.VirtualPosId = bankalar[0].VPosId;
                        }

                        List<svcNetTahsilatWelrovel.CustomDynamicData> customDynamicDataing = new List<svcNetTahsilatWelrovel.CustomDynamicData>();

                        customDynamicDataing.Add(new svcNetTahsilatWelrovel.CustomDynamicData()
                        {
                            FormCode = "BBilgi",
                            IntegrationId = "BayiKod", Value = ""
                        });

                        customDynamicDataing.Add(new svcNetTahsilatWelrovel.CustomDynamicData()
                        {
                            FormCode = "BBilgi",
                            IntegrationId = "BayiAd", Value = txtAciklama.Value
                        });

                        svcNetTahsilatWelrovel.SaleResult res = wsd.ProcessPayment(ainfo, pSale);
                        // Status ids 1 and 4 both lead to the 3D redirect; every other status
                        // shows InternalMessage.
                        if (res.TransactionStatusId == 1 || res.TransactionStatusId == 4)
                        {
                            dvBilgiler.Visible = false;
                            dvIslemBekle.Visible = true;
                            Response.Redirect(res.ThreeDUrl);
                        }
                        else
                        {
                            dvBilgiler.Visible = false;
                            dvHata.Visible = true;
                            lblHata.Text = res.InternalMessage;
                        }
                    }
                    else
                    {
                        dvBilgiler.Visible = false;
                        dvHata.Visible = true;
                        lblHata.Text = "Tanımlı banka bulunamadı. Lütfen bayiniz ile iletişime geçiniz.";
                    }

                }
            }
            catch (Exception exp)
            {
                Response.Write(Newtonsoft.Json.JsonConvert.SerializeObject(exp));
            }
        }
        #endregion

        #region Sipay
        /// <summary>
        /// Needs exactly a month and a year from ayYilGetir. It builds a SipayOdemeEntity, turns it
        /// into an auto-posting form with GenerateFormHtmlToRedirect, and stores the form in
        /// Session["rf"] along with qsPrm and the entity. It then shows the wait panel and opens
        /// 3dUrl.aspx under the configured returnUrl in a new window.
        /// </summary>
        private void SipayOdemeSistemi()
        {
            var ayYil = ayYilGetir(true);
            if (ayYil.Count == 2)
            {
                decimal cekilecekTutarD = Math.Round(decimal.Parse(hdnOdenecekTutar.Value), 2);
                // "0.00" uses the current culture's decimal separator. Stripping both ',' and '.'
                // gives the amount in hundredths, e.g. 1234.5 gives "1234.50" and then 123450.
                string cekilecekTutar = string.Format("{0:0.00}", cekilecekTutarD);
                int cekilecekTutarInt = int.Parse(cekilecekTutar.Replace(",", "").Replace(".", ""));
                // The "0" format rounds half away from zero, e.g. 1234.50 gives "1235".
                int cekilecekTutarInteger = int.Parse(string.Format("{0:0}", Math.Round(decimal.Parse(hdnOdenecekTutar.Value), 2)));
                int taksitSayisi = int.Parse(hdnTaksitSayisi.Value);
                string merchantKey = m120Ayarlari.sanalPos.sipay.merchantKey;
                // Tur 2 gets a new GUID, and other types reuse the page's IslemNo. The result
                // serves as both InvoiceId and the last part of the hash input.
                string recurringWebHookKey = qsPrm.Tur == 2 ? Guid.NewGuid().ToString() : qsPrm.IslemNo.ToString();
                int cariId = qsPrm.CariID;
                if ((recurringWebHookKey ?? "") == "")
                {
                    recurringWebHookKey = Guid.NewGuid().ToString();
                }
                // decimal.ToString keeps the parsed scale and Math.Round does not add digits, so
                // the hashed amount text follows what was posted. Example: "99.9" with 3
                // installments hashes "99.9|3|TRY|" + merchantKey + "|" + key.
                string hashingData = cekilecekTutarD.ToString(System.Globalization.CultureInfo.InvariantCulture) + "|" + taksitSayisi.ToString() + "|TRY|" + merchantKey + "|" + recurringWebHookKey;

                List<SipayOdemeItems> itemsList = new List<SipayOdemeItems>();
                SipayOdemeItems itm = new SipayOdemeItems()
                {
                    price = cekilecekTutarD,
                    description = "Malzme",
                    quantity = 1,
                    name = "Malzme"
                };
                itemsList.Add(itm);

                // Total and PayableAmount carry the same amount. Name and SurName are both filled
                // from the single card holder name input.
                SipayOdemeEntity ent = new SipayOdemeEntity()
                {
                    Total = cekilecekTutarD,
                    PayableAmount = cekilecekTutarD,
                    Items = itemsList,
                    CCV = securitycode.Value,
                    ExpiryYear = ayYil[1].ToString(),
                    ExpiryMonth = ayYil[0].ToString(),
                    CCHolderName = name.Value,
                    CCNo = cardnumber.Value.Replace(" ", ""),
                    InstallmentsNumber = taksitSayisi,
                    CurrencyCode = "TRY",
                    CurrencyId = "1",
                    HashKey = SipayYardimci.GenerateHashKey(hashingData),
                    InvoiceId = recurringWebHookKey,
                    ReturnUrl = m120Ayarlari.sanalPos.sipay.returnUrl + "/aspx/Sanalpos/sipay/returnUrl.aspx",
                    CancelUrl = m120Ayarlari.sanalPos.sipay.returnUrl + "/aspx/Sanalpos/sipay/cancelUrl.aspx",
                    Name = name.Value,
                    SurName = name.Value,
                    merchant_key = merchantKey,
                    commission_by = "user",
                    is_commission_from_user = 1,
                };
                Console.WriteLine(ent.ExpiryYear);
                Console.WriteLine(ent.ExpiryMonth);

                // The form HTML is kept in session rather than written here; this page only shows
                // the wait panel and opens the new window.
                var url = GenerateFormHtmlToRedirect(m120Ayarlari.sanalPos.sipay.odemeUrl, ent, merchantKey);
                Session["rf"] = url;
                Session["qsPrm"] = qsPrm;
                Session["ent"] = ent;
                dvBilgiler.Visible = false;
                dvIslemBekle.Visible = true;
                Response.Write("<script>");
                Response.Write("window.open('" + m120Ayarlari.sanalPos.sipay.returnUrl + "/aspx/Sanalpos/sipay/3dUrl.aspx','_blank')");
                Response.Write("</script>");
            }
        }


        /// <summary>
        /// Returns from the error panel to the input panel.
        /// </summary>
        protected void btnTd_Click(object sender, EventArgs e)
        {
            dvBilgiler.Visible = true;
            dvHata.Visible = false;
        }
        #region Sipay
        /// <summary>
        /// Appends "/api/paySmart3D" to the base URL and returns a complete HTML page whose body
        /// onload submits the form named "form". That posts every field below as hidden inputs, so
        /// the browser carries the card and merchant values to that address.
        /// </summary>
        public string GenerateFormHtmlToRedirect(string FormUrl, SipayOdemeEntity ent, string merchantKey)
        {
            FormUrl += "/api/paySmart3D";

            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            string aa = ent.CCHolderName;
            builder.Append("<html>");
            builder.AppendFormat("<body onload='document.forms[\"form\"].submit()'>");
            builder.AppendFormat("<form name='form' action='{0}' method='post'>", FormUrl);
            builder.AppendFormat("<input type='hidden' name='cc_holder_name' value='{0}'>", ent.CCHolderName);
            builder.AppendFormat("<input type='hidden' name='cc_no' value='{0}'>", ent.CCNo);
            builder.AppendFormat("<input type='hidden' name='expiry_month' value='{0}'>", ent.ExpiryMonth);
            builder.AppendFormat("<input type='hidden' name='expiry_year' value='{0}'>", ent.ExpiryYear);
            builder.AppendFormat("<input type='hidden' name='cvv' value='{0}'>", ent.CCV);
            builder.AppendFormat("<input type='hidden' name='currency_id' value='{0}'>", ent.CurrencyId);
            builder.AppendFormat("<input type='hidden' name='currency_code' value='{0}'>", ent.CurrencyCode);
            builder.AppendFormat("<input type='hidden' name='installments_number' value='{0}'>", ent.InstallmentsNumber);
            builder.AppendFormat("<input type='hidden' name='return_url' value='{0}'>", ent.ReturnUrl);
            builder.AppendFormat("<input type='hidden' name='cancel_url' value='{0}'>", ent.CancelUrl);
            builder.AppendFormat("<input type='hidden' name='invoice_id' value='{0}'>", ent.InvoiceId);
            builder.AppendFormat("<input type='hidden' name='discount' value='{0}'>", ent.discount);
            builder.AppendFormat("<input type='hidden' name='coupon' value='{0}'>", ent.coupon);
            builder.AppendFormat("<input type='hidden' name='invoice_description' value='{0}'>", ent.InvoiceDescription);
            // total and payable_amount are formatted with InvariantCulture so the decimal point is
            // always '.', whatever the server culture is; the other inserts use the current
            // culture.
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<input type='hidden' name='total' value='{0}'>", ent.Total);
            builder.AppendFormat("<input type='hidden' name='merchant_key' value='{0}'>", merchantKey);
            builder.AppendFormat("<input type='hidden' name='app_id' value='{0}'>", m120Ayarlari.sanalPos.sipay.appId);
            builder.AppendFormat("<input type='hidden' name='app_secret' value='{0}'>", m120Ayarlari.sanalPos.sipay.appSecret);
            builder.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, "<input type='hidden' name='payable_amount' value='{0}'>", ent.PayableAmount);
            // items is a hand-built JSON array with a single entry: quantity 1, price equal to
            // Total, and InvoiceId as the description. Its double quotes can sit inside the
            // single-quoted value attribute.
            string strItms = "[{ \"name\":\"Siparis\",\"price\":"+ent.Total.ToString(System.Globalization.CultureInfo.InvariantCulture)+ ",\"quantity\":1,\"description\":\""+ent.InvoiceId+"\"}]";
            builder.AppendFormat("<input type='hidden' name='items' value='{0}'>", strItms);
            builder.AppendFormat("<input type='hidden' name='name' value='{0}'>", ent.Name);
            builder.AppendFormat("<input type='hidden' name='surname' value='{0}'>", ent.SurName);
            // The recurring-payment inputs are written only when IsRecurringPayment is set on the
            // entity.
            if (ent.IsRecurringPayment)
            {
                builder.AppendFormat("<input type='hidden' name='order_type' value='{0}'>", ent.order_type);
                builder.AppendFormat("<input type='hidden' name='recurring_payment_number' value='{0}'>", ent.recurring_payment_number);
                builder.AppendFormat("<input type='hidden' name='recurring_payment_cycle' value='{0}'>", ent.recurring_payment_cycle);
                builder.AppendFormat("<input type='hidden' name='recurring_payment_interval' value='{0}'>", ent.recurring_payment_interval);
                builder.AppendFormat("<input type='hidden' name='recurring_web_hook_key' value='{0}'>", ent.recurring_web_hook_key);

            }
            builder.AppendFormat("<input type='hidden' name='hash_key' value='{0}'>", ent.hash_key);
            builder.AppendFormat("</form>");
            builder.AppendFormat("</body>");
            builder.AppendFormat("</html>");
            return builder.ToString();
        }
        #endregion

        #endregion Sipay

        #region Tosla
        /// <summary>
        /// Concatenates ApiPass, clientId, apiUser, the decimal Rnd and timeSpan in that order,
        /// with no separators, and hashes the UTF-8 bytes with SHA-512. The 64-byte digest is
        /// returned as an 88-character Base64 string. Changing the field order changes the hash.
        /// </summary>
        private string CreateHash(ToslaEnt ent)
        {

            string apiSifre = ent.ApiPass;
            string clientId = ent.clientId;
            string apiUser = ent.apiUser;
            int rnd = ent.Rnd;
            string timerSpan = ent.timeSpan;

            string hashString = apiSifre + clientId + apiUser + rnd.ToString() + timerSpan;

            var sha1 = new System.Security.Cryptography.SHA512CryptoServiceProvider();

            byte[] originalBytes = System.Text.Encoding.UTF8.GetBytes(hashString);
            byte[] encodeBytes = sha1.ComputeHash(originalBytes);
            string sonuc = Convert.ToBase64String(encodeBytes);
            return sonuc;
        }

        /// <summary>
        /// Two-step flow. It first posts the signed entity as JSON to threeDPayment. When the
        /// reply's Code is 0, it posts the card fields with the returned ThreeDSessionId to
        /// ProcessCardForm, records qsPrm for the callback, and writes the second reply's body into
        /// the page. .Result blocks synchronously, and a non-success status throws from
        /// EnsureSuccessStatusCode without being caught here.
        /// </summary>
        public void ToslaOdeme()
        {
            var ayYil = ayYilGetir(true);
            if (ayYil.Count > 0)
            {
                // The amount sent is whole units: "{0:0}" rounds half away from zero, so 149.50
                // gives 150 and 149.49 gives 149.
                int cekilecekTutarInteger = int.Parse(string.Format("{0:0}", Math.Round(decimal.Parse(hdnOdenecekTutar.Value), 2)));

                string recurringWebHookKey = qsPrm.Tur == 2 ? Guid.NewGuid().ToString() : qsPrm.IslemNo.ToString();
                if ((recurringWebHookKey ?? "") == "")
                {
                    recurringWebHookKey = Guid.NewGuid().ToString();
                }
                // IslemNo is overwritten with the order key so the qsPrm stored in Application
                // matches the orderId sent.
                qsPrm.IslemNo = recurringWebHookKey;

                ToslaEnt ent = new ToslaEnt()
                {
                    clientId = m120Ayarlari.sanalPos.tosla.clientId,
                    timeSpan = DateTime.Now.ToString("yyyyMMddHHmmss"),
                    installmentCount = "0",
                    currency = 949,
                    apiUser = m120Ayarlari.sanalPos.tosla.apiUser,
                    amount = cekilecekTutarInteger,
                    callbackUrl = m120Ayarlari.sanalPos.tosla.callbackUrl + "/aspx/sanalpos/tosla/returnurl.aspx",
                    orderId = recurringWebHookKey,
                    Rnd = new Random().Next(1, 1000000),
                    ApiPass = m120Ayarlari.sanalPos.tosla.apiPass

                };

                // The hash is computed after every other field is set, so it covers the final
                // values.
                ent.Hash = CreateHash(ent);

                System.Net.Http.HttpClient client = new System.Net.Http.HttpClient();
                var pp = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, m120Ayarlari.sanalPos.tosla.odemeUrl + "/api/Payment/threeDPayment");
                var json = Newtonsoft.Json.JsonConvert.SerializeObject(ent);
                var data = new System.Net.Http.StringContent(json, null, "application/json");
                pp.Content = data;
                var response = client.SendAsync(pp).Result;
                response.EnsureSuccessStatusCode();
                var result = response.Content.ReadAsStringAsync().Result;

                // Month is padded to two digits, followed by the last two digits of the year: [7,
                // 2027] gives "0727". A one-digit year left unpadded by ayYilGetir makes
                // Substring(2) throw.
                string pExpDate = ayYil[0].ToString("00") + ayYil[1].ToString().Substring(2).ToString();
                ToslaPreResult prer = Newtonsoft.Json.JsonConvert.DeserializeObject<ToslaPreResult>(result);
                // Any nonzero Code ends the method without showing a message or changing panels.
                if (prer.Code == 0)
                {
                    pp = new System.Net.Http.HttpRequestMessage(System.Net.Http.HttpMethod.Post, m120Ayarlari.sanalPos.tosla.odemeUrl + "/api/Payment/ProcessCardForm");
                    System.Net.Http.MultipartFormDataContent form = new System.Net.Http.MultipartFormDataContent();
                    form.Add(new System.Net.Http.StringContent(cardnumber.Value.Replace(" ", "")), "CardNo");
                    form.Add(new System.Net.Http.StringContent(pExpDate), "ExpireDate");
                    form.Add(new System.Net.Http.StringContent(securitycode.Value), "Cvv");
                    form.Add(new System.Net.Http.StringContent(name.Value), "CardHolderName");

                    form.Add(new System.Net.Http.StringContent(prer.ThreeDSessionId), "ThreeDSessionId");
                    pp.Content = form;
                    response = client.SendAsync(pp).Result;
                    response.EnsureSuccessStatusCode();
                    // liste yerinde değişmez, kilit altında kopyası yazılır: dönüş sayfası onu aynı anda okuyabilir
                    Application.Lock();
                    List<QSPrm> liste = new List<QSPrm>();
                    if (Application["qsPrm"] != null)
                    {
                        liste = new List<QSPrm>((List<QSPrm>)Application["qsPrm"]);
                    }
                    liste.Add(qsPrm);
                    Application["qsPrm"] = liste;
                    Application.UnLock();
                    Session["ent"] = ent;

                    dvBilgiler.Visible = false;
                    dvIslemBekle.Visible = true;



                    // The second reply's body goes into this page's output as it came back,
                    // alongside the page's own markup.
                    result = response.Content.ReadAsStringAsync().Result;
                    Response.Write(result);
                }
            }
        }
        #endregion Tosla
        #endregion
    }
}
