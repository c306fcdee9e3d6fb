/*
 * Completes a NetTahsilat 3D payment when the provider posts back. The posted fields are gathered
 * into NetTahsilat3dSonuc. A status of "SUCCESS" triggers a CommitPayment call by PaymentGuid on
 * one of two service clients, chosen by the altBayi setting. A successful commit fills the success
 * literals and records the payment from the QSPrm returned by Araclar.qsPrm, according to its Tur.
 * A failed commit or a non-success status shows the error and, for Tur 1, writes a failure note on
 * the order fiche. An empty form post does nothing.
 */
using System;
using System.Linq;
using OBREVIK.DorsaRel;
using SanalPosEntities;
using System.Web.UI;
using OBREVIK;
using MELVEREX.Model;
using System.Net;
using System.Web;
using PL_WEB_API.svcNetTahsilat;

namespace PL_WEB_API.aspx.Sanalpos.netTahsilat
{
    /// <summary>
    /// The properties mirror the posted form field names. status drives the branch, PaymentGuid
    /// identifies the payment to commit, and errormessage is shown when status is not SUCCESS.
    /// </summary>
    public class NetTahsilat3dSonuc
    {

        public string status { get; set; }

        public string orderreference { get; set; }

        public string PaymentGuid { get; set; }

        public string errormessage { get; set; }
        public string vposapiid { get; set; }
        public string errorcode { get; set; }
    }
    public class returnUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected System.Web.UI.WebControls.Label lblHata;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvBasarili;
        protected System.Web.UI.WebControls.Literal ltrSiparisNo;
        protected System.Web.UI.WebControls.Literal ltrProvizyonNo;
        protected System.Web.UI.WebControls.Literal ltrIslemNo;
        protected System.Web.UI.WebControls.Literal ltrReferansNo;

        protected void Page_Load(object sender, EventArgs e)
        {
            // These ServicePointManager settings are process-wide and affect every later outgoing
            // connection, not only this commit. TLS 1.2 is forced and the Expect: 100-continue
            // handshake is turned off.
            System.Net.ServicePointManager.Expect100Continue = false;
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            // A GET or an empty post leaves both panels at their markup defaults.
            if (Request.Form.Count > 0)
            {


                NetTahsilat3dSonuc sonuc = new NetTahsilat3dSonuc();
                sonuc.errorcode = Request.Form.Get("errorcode");
                sonuc.status = Request.Form.Get("status");
                sonuc.orderreference = Request.Form.Get("orderreference");
                sonuc.PaymentGuid = Request.Form.Get("PaymentGuid");
                sonuc.vposapiid = Request.Form.Get("vposapiid");
                sonuc.errormessage = Request.Form.Get("errormessage");

                Araclar araclar = new Araclar();
                // qsPrm may be null here. In that case bankId becomes -1, virmanCarisi 0, and the
                // order lookup is skipped.
                QSPrm qsPrm = araclar.qsPrm();
                LG_001_01_ORFICHE order = null;
                int bankId = qsPrm != null ? qsPrm.bankId : -1;
                int virmanCarisi = qsPrm != null ? qsPrm.virmanCarisi : 0;
                try
                {
                    // Only Tur 1 ties the payment to an order fiche, whose LOGICALREF is IslemNo.
                    // A non-numeric IslemNo throws, the exception is swallowed, and order stays
                    // null.
                    if (qsPrm != null && qsPrm.Tur == 1)
                    {
                        int siparisID = int.Parse(qsPrm.IslemNo);
                        order = new BLL_ORFICHE().GetAll(a => a.LOGICALREF == siparisID).FirstOrDefault();
                    }
                }
                catch { }


                // Only the literal "SUCCESS" leads to a commit. The commit result, not this posted
                // status, decides whether the payment is recorded.
                if (sonuc.status == "SUCCESS")
                {
                    bool islemSonucu = false;
                    int islemNo = -1;
                    string provisionNumber = "";
                    string clientReferanceCode = "";
                    string referanceCode = "";
                    string bankMessage = "";

                    // With altBayi 1 the commit goes through VendorPaymentServiceClient at the
                    // configured ustBayiServisAdresi. Any other value uses PaymentWebServiceClient
                    // with its configured default endpoint.
                    if (MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.altBayi == 1)
                    {
                        svcNetTahsilatWelrovel.AuthenticationInfo authInfo = new svcNetTahsilatWelrovel.AuthenticationInfo();
                        authInfo.Password = MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiSifre;
                        authInfo.UserName = MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiKullaniciAdi;

                        svcNetTahsilatWelrovel.CommitParameters commitParameters = new svcNetTahsilatWelrovel.CommitParameters();
                        Uri uri = new Uri(MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.ustBayiServisAdresi);
                        dynamic binding;
                        // The binding must match the address scheme: https needs BasicHttpsBinding
                        // and http needs BasicHttpBinding, otherwise WCF rejects the endpoint
                        // address.
                        if (uri.Scheme.ToLower() == "https")
                        {
                            binding = new System.ServiceModel.BasicHttpsBinding();
                        }
                        else
                        {

                            binding = new System.ServiceModel.BasicHttpBinding();
                        }
                        svcNetTahsilatWelrovel.VendorPaymentServiceClient client = new svcNetTahsilatWelrovel.VendorPaymentServiceClient(binding, new System.ServiceModel.EndpointAddress(MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.ustBayiServisAdresi));
                        commitParameters.PaymentGuid = sonuc.PaymentGuid;
                        // An exception from CommitPayment is not caught here and ends the request.
                        // This branch does not read a provision number, so provisionNumber stays
                        // empty.
                        svcNetTahsilatWelrovel.SaleResult komlet2 = client.CommitPayment(authInfo, commitParameters);
                        islemSonucu = komlet2.IsSuccess;
                        islemNo = komlet2.TransactionId;
                        clientReferanceCode = komlet2.ClientReferenceCode;
                        referanceCode = komlet2.ReferenceCode;
                        bankMessage = komlet2.BankMessage;
                    }
                    else
                    {
                        svcNetTahsilat.AuthenticationInfo authInfo = new svcNetTahsilat.AuthenticationInfo();
                        authInfo.Password = MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiSifre;
                        authInfo.UserName = MELVEREX.BaseRepository.m120Ayarlari.sanalPos.netTahsilat.apiKullaniciAdi;

                        svcNetTahsilat.CommitParameters commitParameters = new svcNetTahsilat.CommitParameters();
                        svcNetTahsilat.PaymentWebServiceClient client = new svcNetTahsilat.PaymentWebServiceClient();
                        commitParameters.PaymentGuid = sonuc.PaymentGuid;
                        svcNetTahsilat.SaleResult komlet2 = client.CommitPayment(authInfo, commitParameters);
                        islemSonucu = komlet2.IsSuccess;
                        islemNo = komlet2.TransactionId;
                        provisionNumber = komlet2.ProvisionNumber;
                        clientReferanceCode = komlet2.ClientReferenceCode;
                        referanceCode = komlet2.ReferenceCode;
                        bankMessage = komlet2.BankMessage;
                    }


                    // IsSuccess from the commit decides between recording the payment and
                    // reporting the bank message.
                    if (islemSonucu)
                    {
                        dvBasarili.Visible = true;
                        ltrIslemNo.Text = islemNo.ToString();
                        ltrProvizyonNo.Text = (provisionNumber ?? "").ToString();
                        ltrSiparisNo.Text = (clientReferanceCode ?? "").ToString();
                        ltrReferansNo.Text = (referanceCode  ?? "").ToString();

                        try
                        {
                            // A bankId of -1 from a missing qsPrm, or an id with no matching
                            // account, leaves bankAcc null and skips the Tur 0 collection.
                            LG_001_BANKACC bankAcc = new OBREVIK.BLL_BANKACC().GetAll(a => a.LOGICALREF == bankId).FirstOrDefault();
                            // Tur 0 posts a collection against the bank account using the entry's
                            // amount, customer and note. branch and department must parse as
                            // short.
                            if (qsPrm.Tur == 0 && bankAcc != null && bankId != -1)
                            {
                                new OBREVIK.DorsaRel.OdemeTahsilat().KrediTahsilatOdeme(double.Parse(qsPrm.Tutar.ToString()), qsPrm.CariID, qsPrm.IslemNo, bankAcc.LOGICALREF, bankAcc.BANKREF.Value, qsPrm.Aciklama, qsPrm.IslemNo,
                               0, 0, 1, "", qsPrm.IslemNo, new MELVEREX.Entities.SatirEkBilgi(), short.Parse(qsPrm.branch.ToString()), short.Parse(qsPrm.department.ToString()), DateTime.Now, 1);
                            }

                            // Tur 1 saves a card collection record. The order fiche is not touched
                            // on success; it is only updated in the failure branches.
                            if (qsPrm.Tur == 1)
                            {
                                MMX_001_01_COLLECTION_PAYMENT payment = new MMX_001_01_COLLECTION_PAYMENT();
                                payment.TOTAL = double.Parse(qsPrm.Tutar.ToString());
                                payment.CLCARD_ID = qsPrm.CariID;
                                payment.CP_TYPE = 100;
                                payment.FICHE_NO = qsPrm.IslemNo;
                                payment.VIRMAN_CARI_ID = qsPrm.virmanCarisi;
                                payment.SALESMAN_REF = qsPrm.salesmanRef;
                                new OBREVIK.BLL_REST_SERVIS().KrediKartiTahsilatOdemeKaydet(payment);
                            }

                        }
                        catch
                        {
                            // The provider has already committed the payment at this point, yet
                            // the page replaces the success details with the failure text.
                            dvBasarili.Visible = false;
                            dvHata.Visible = true;
                            lblHata.Text = "Ödeme kaydedilemedi.";
                        }

                    }
                    else
                    {
                        dvHata.Visible = true;
                        // bankMessage comes from the commit result; a null value leaves the label
                        // empty.
                        lblHata.Text = bankMessage;

                        // For Tur 1 the order fiche only gets a failure note in GENEXP4; STATUS is
                        // left unchanged.
                        if (order != null && qsPrm.Tur == 1)
                        {
                            order.GENEXP4 = "Ödeme sırasında hata oluştu.";
                            new OBREVIK.BLL_ORFICHE().Update(order);
                        }
                    }
                }
                else
                {
                    // This writes the same failure note as a rejected commit, but no commit is
                    // attempted when status is not SUCCESS.
                    if (order != null && qsPrm.Tur == 1)
                    {
                        order.GENEXP4 = "Ödeme sırasında hata oluştu.";
                        new OBREVIK.BLL_ORFICHE().Update(order);
                    }
                    dvHata.Visible = true;
                    // errormessage is HTML-encoded; a missing field gives an empty label.
                    lblHata.Text = HttpUtility.HtmlEncode(sonuc.errormessage);
                }

            }
        }
    }
}
