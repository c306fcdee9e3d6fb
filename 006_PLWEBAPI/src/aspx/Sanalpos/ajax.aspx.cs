/*
 * Serves an AJAX request that returns a JSON table of card installments and commission rates for a
 * card number prefix posted in form field "deger", using whichever virtual POS provider the loaded
 * settings mark as active. Page_Load reads query key "t" and runs the lookup only for the one name
 * it knows. Provider 1 either calls an upstream vendor WCF service or a directly configured
 * service client. Provider 2 first POSTs for a token, then POSTs the prefix and amount and
 * reshapes the returned installment list. Missing settings or any other provider value produce an
 * empty JSON array.
 */
using OBREVIK;
using MELVEREX;
using MELVEREX.Entities;
using MELVEREX.Entities.Objects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Web;

namespace PL_WEB_API.aspx.Sanalpos
{
    public partial class ajax : System.Web.UI.Page
    {
        /// <summary>
        /// A missing or unrecognised "t" value matches the default case, so nothing is written and
        /// the response body stays empty.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            string a = Request.QueryString.Get("t");
            switch (a)
            {
                case "BinKodunaGoreTaksitTablosu":
                    BinKodunaGoreTaksitTablosu();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// It is called directly from Page_Load and writes into the current Response instead of
        /// returning a value, so it depends on the current request's Form and Response.
        /// </summary>
        [System.Web.Services.WebMethod]
        [System.Web.Script.Services.ScriptMethod(UseHttpGet = true, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public void BinKodunaGoreTaksitTablosu()
        {

            #region M120
            AyarEntityM120 _M120;
            _M120 = new AyarEntityM120();
            BLL_MMX_M120_SETTING b120 = new BLL_MMX_M120_SETTING();
            // Settings are loaded again on every request, and a null sanalPos section falls
            // through to the final "[]" branch.
            _M120 = b120.GetAyarEntity(BaseRepository.m120settingName);
            #endregion

            // The parameters built here are only read in the provider 2 branch, for the amount.
            SanalPosEntities.QSPrm veriler = new Araclar().qsPrm();

            if (_M120.sanalPos != null)
            {
                // The prefix is passed unchanged to whichever service is called.
                string deger = Request.Form.Get("deger");

                #region NetTahsilat
                if (_M120.sanalPos.aktifOdemeSistemi == 1)
                {
                    if (_M120.sanalPos.netTahsilat.altBayi == 1)
                    {
                        // The Uri constructor throws on a malformed address. The scheme decides
                        // the binding, so an https address gets a transport-secured binding, and
                        // dynamic lets either binding type go to the same client constructor.
                        System.Uri u = new Uri(_M120.sanalPos.netTahsilat.ustBayiServisAdresi);
                        dynamic bImplementation;

                        if (u.Scheme.ToLower() == "https")
                            bImplementation = new BasicHttpsBinding();
                        else
                            bImplementation = new BasicHttpBinding();

                        var result = new svcNetTahsilatWelrovel.VendorPaymentServiceClient(
                            bImplementation,
                            new EndpointAddress(_M120.sanalPos.netTahsilat.ustBayiServisAdresi)
                        );

                        svcNetTahsilatWelrovel.AuthenticationInfo authenticationInfoInstance = new svcNetTahsilatWelrovel.AuthenticationInfo();
                        authenticationInfoInstance.Password = BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiSifre;
                        authenticationInfoInstance.UserName = BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiKullaniciAdi;

                        var pos = result.GetVirtualPosListWithBinInfo(authenticationInfoInstance, deger);

                        List<svcNetTahsilatWelrovel.VirtualPos> posList = pos.VirtualPoses.ToList();

                        // An empty list writes "[]" and returns, so the element read below always
                        // exists.
                        if (posList.Count == 0)
                        {
                            Response.Write("[]");
                            return;
                        }

                        svcNetTahsilatWelrovel.VirtualPos tahsilatPos = posList[0];

                        // A locally stored POS id for the prefix overrides the service's first
                        // choice only when it matches a returned POS. Example: returned ids 5 and
                        // 9 with lookup 9 pick 9, while lookup 7 or null keeps 5.
                        int? vPosId = new Araclar.BinIslemleri().vPosIdGetir(deger);

                        if (vPosId != null)
                        {
                            List<svcNetTahsilatWelrovel.VirtualPos> _result = posList.Where(a => a.VPosId == vPosId.Value).ToList();
                            if (_result.Count > 0)
                            {
                                tahsilatPos = _result[0];
                            }
                        }

                        // The rates are sorted by installment count so the client receives them as
                        // 1, 2, 3 and so on.
                        tahsilatPos.ComissionRates = tahsilatPos.ComissionRates.OrderBy(b => b.Instalment).ToArray();

                        // The single POS is wrapped in a list so the output is a JSON array.
                        List<svcNetTahsilatWelrovel.VirtualPos> _addpos = new List<svcNetTahsilatWelrovel.VirtualPos>();
                        _addpos.Add(tahsilatPos);

                        Response.Write(JsonConvert.SerializeObject(_addpos));
                    }
                    else
                    {
                        svcNetTahsilat.AuthenticationInfo authenticationInfoInstance = new svcNetTahsilat.AuthenticationInfo();
                        authenticationInfoInstance.Password = _M120.sanalPos.netTahsilat.apiSifre;
                        authenticationInfoInstance.UserName = _M120.sanalPos.netTahsilat.apiKullaniciAdi;

                        svcNetTahsilat.PaymentWebServiceClient bagimsizServis = new svcNetTahsilat.PaymentWebServiceClient();

                        // This branch serializes the service result object as it is, not wrapped
                        // in an array.
                        svcNetTahsilat.PaymentSetResult sonuc = bagimsizServis.GetPaymentSetListBinNumber(authenticationInfoInstance, deger);

                        Response.Write(JsonConvert.SerializeObject((sonuc)));
                    }
                }
                #endregion

                #region Sipay
                else if (BaseRepository.m120Ayarlari.sanalPos.aktifOdemeSistemi == 2)
                {
                    #region Sipay Token alınması için varsayılan POST 
                    // Token request body; the reply must be JSON carrying data.token.
                    object _optBodyContent = new
                    {
                        app_id = BaseRepository.m120Ayarlari.sanalPos.sipay.appId,
                        app_secret = BaseRepository.m120Ayarlari.sanalPos.sipay.appSecret
                    };
                    RestSonuc _httpResultToken = Ortak.HttpPost(BaseRepository.m120Ayarlari.sanalPos.sipay.odemeUrl + "/api/token", JsonConvert.SerializeObject(_optBodyContent, Formatting.Indented));
                    #endregion

                    #region Sipay Serviste Olan Taksit Oranları
                    // Dynamic member access throws at run time if the reply has a different shape.
                    dynamic _jsonTokenResult = JsonConvert.DeserializeObject<dynamic>(_httpResultToken.SonucMesaji); //Alınan result için standart formatın parse edilmesi
                    string _token = _jsonTokenResult.data.token; //Alınan resultten token variable oluşturma
                    // double.Parse of the amount's string form uses the current culture.
                    object _optBodyContent2 = new
                    {
                        credit_card = deger,
                        amount = double.Parse(veriler.Tutar.ToString()),
                        currency_code = "TRY",
                        merchant_key = BaseRepository.m120Ayarlari.sanalPos.sipay.merchantKey
                    };
                    RestSonuc _httpResultTaksitListesi = Ortak.HttpPost(BaseRepository.m120Ayarlari.sanalPos.sipay.odemeUrl + "/api/getpos", JsonConvert.SerializeObject(_optBodyContent2, Formatting.Indented), token: _token);
                    #endregion

                    dynamic _jsonTaksitList = JsonConvert.DeserializeObject<dynamic>(_httpResultTaksitListesi.SonucMesaji); //Dönen taksit listesinin standart parse edilmesi
                    // Round-tripping the dynamic "data" node through JSON turns it into typed
                    // installment objects.
                    List<SipayTaksit> _lstSipTaksitRakamsal = JsonConvert.DeserializeObject<List<SipayTaksit>>(JsonConvert.SerializeObject(_jsonTaksitList.data)); //1,2,3 şeklinde dönen veriyi listeye alıp lokal tip Sipay taksit class'ı oluşturma

                    List<Object> _sipayTaksitRakamsalList = new List<Object>();
                    foreach (SipayTaksit lstSipayTaksit in _lstSipTaksitRakamsal)
                    {
                        // Each entry keeps only the installment count, and both commission fields
                        // are fixed at 0.
                        object _stringToRakam = new { installments = lstSipayTaksit.installments_number, percentage_comission1 = 0, percentage_comission2 = 0 };
                        _sipayTaksitRakamsalList.Add(_stringToRakam);
                    }

                    List<Object> _lstSipayList = new List<Object>();
                    // Output example:
                    // [{"number_installments":[{"installments":1,"percentage_comission1":0,"percentage_comission2":0}]}].
                    object _optBodyContent3 = new { number_installments = _sipayTaksitRakamsalList };
                    _lstSipayList.Add(_optBodyContent3);

                    Response.Write(JsonConvert.SerializeObject((_lstSipayList)));
                }

                #endregion

                #region Diğer tanımsız
                else
                {
                    Response.Write("[]");
                }
                #endregion
            }
            else
            {
                Response.Write("[]");
            }
        }

        /// <summary>
        /// Truncates toward zero at the given number of decimals. Example: 12.3456 with 2 digits
        /// becomes 1234.56, which truncates to 1234, then 12.34. The value -12.3456 becomes -12.34.
        /// </summary>
        private double TruncateDigits(double value, int digits)
        {
            double result = Math.Pow(10, digits);
            return Math.Truncate(value * result) / result;
        }
    }
}
