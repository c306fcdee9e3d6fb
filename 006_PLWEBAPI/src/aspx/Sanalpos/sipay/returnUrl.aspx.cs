/*
 * Handles the Sipay return after a 3D payment, reading the result from the query string and the
 * pending payment from this user's session. It acts only when Session["qsPrm"] holds a QSPrm,
 * sipay_status is "1" and invoice_id equals the InvoiceId of the SipayOdemeEntity stored as
 * Session["ent"]; otherwise this code sets nothing. When it acts, it shows the returned values,
 * clears the pending entry and books the payment according to QSPrm.Tur. If booking throws, it
 * switches to an error message.
 */
using OBREVIK;
using MELVEREX.Model;
using SanalPosEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;


namespace PL_WEB_API.aspx.Sanalpos.sipay
{
    public class returnUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected System.Web.UI.WebControls.Label lblHata;
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvBasarili;
        protected System.Web.UI.WebControls.Literal ltrSonucMesaji;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Any status other than "1", including a missing one, falls through, and this code
            // changes no panel.
            if (Session["qsPrm"] != null && Request.QueryString["sipay_status"] == "1" && (Session["ent"] as SipayOdemeEntity)?.InvoiceId == Request.QueryString["invoice_id"])
            {
                string invoice_id = Request.QueryString["invoice_id"];
                string sipay_status = Request.QueryString["sipay_status"];
                string order_no = Request.QueryString["order_no"];
                string status_description = Request.QueryString["status_description"];
                string sipay_payment_method = Request.QueryString["sipay_payment_method"];
                // The pairs are joined with no separator between them; for example, invoice 15 and
                // status 1 start as " invoice_id : 15sipay_status :1order_no :".
                string data1 =   " invoice_id : " + invoice_id + "sipay_status :" + sipay_status + "order_no :" + order_no + "status_description :" + status_description + "sipay_payment_method :" + sipay_payment_method;
                // Every part of the text comes from the query string, so it is HTML-encoded before
                // display.
                ltrSonucMesaji.Text = HttpUtility.HtmlEncode(data1);

                QSPrm qsPrm = (QSPrm)Session["qsPrm"];
                // The entry is cleared right away, so reloading the same return URL finds no
                // pending payment and books nothing twice.
                Session["qsPrm"] = null;
                LG_001_01_ORFICHE order = null;
                int bankId = qsPrm.bankId;
                int virmanCarisi = qsPrm.virmanCarisi;
                try
                {
                    // Tur 2 and 3 load the order whose LOGICALREF is invoice_id. A non-numeric
                    // invoice_id throws in int.Parse, the empty catch swallows it, and order stays
                    // null, so the order branches are skipped.
                    if (qsPrm.Tur == 2 || qsPrm.Tur == 3)
                    {
                        int siparisID = int.Parse(invoice_id);
                        order = new BLL_ORFICHE().GetAll(a => a.LOGICALREF == siparisID).FirstOrDefault();
                    }
                }
                catch { }

                try
                {
                    LG_001_BANKACC bankAcc = new OBREVIK.BLL_BANKACC().GetAll(a => a.LOGICALREF == bankId).FirstOrDefault();
                    // Tur 2 records the collection first, passing Sipay's order_no, and saves the
                    // order as paid only afterwards. If recording throws, the status change is
                    // never saved; if no bank account was found, only the order update runs.
                    if (order != null    && qsPrm.Tur == 2)
                    {
                        order.STATUS = 1;
                        order.GENEXP4 = "Ödemesi alındı";
                        if (bankAcc != null)
                        {
                            new OBREVIK.DorsaRel.OdemeTahsilat().KrediTahsilatOdeme(order.NETTOTAL.GetValueOrDefault(), order.CLIENTREF.GetValueOrDefault(), order.FICHENO, bankAcc.LOGICALREF, bankAcc.BANKREF.Value,
                            order_no, order.FICHENO, order.SALESMANREF.Value, 0, 1, "", order.FICHENO, new MELVEREX.Entities.SatirEkBilgi(), order.BRANCH.GetValueOrDefault(), order.DEPARTMENT.GetValueOrDefault(), DateTime.Now, 1);
                        }
                        new OBREVIK.BLL_ORFICHE().Update(order);
                    }
                    // Tur 3 saves the collection record for Tutar before the order update and
                    // skips the record when virmanCarisi is -1. The order is saved in both cases,
                    // as long as nothing throws.
                    if (order != null && qsPrm.Tur == 3)
                    {

                        order.STATUS = 1;
                        order.GENEXP4 = "Ödemesi alındı";
                        if (qsPrm.virmanCarisi != -1)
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
                        new OBREVIK.BLL_ORFICHE().Update(order);
                    }
                    // Tur 0 needs no order: the pending amount is recorded for CariID only when
                    // the bank account was found and bankId is not -1. Branch and department pass
                    // through text to short, so values outside short's range throw.
                    if (qsPrm.Tur == 0 && bankAcc != null && bankId != -1)
                    {
                        new OBREVIK.DorsaRel.OdemeTahsilat().KrediTahsilatOdeme(double.Parse(qsPrm.Tutar.ToString()), qsPrm.CariID, qsPrm.IslemNo, bankAcc.LOGICALREF, bankAcc.BANKREF.Value, qsPrm.Aciklama, qsPrm.IslemNo,
                               0, 0, 1, "", qsPrm.IslemNo, new MELVEREX.Entities.SatirEkBilgi(), short.Parse(qsPrm.branch.ToString()), short.Parse(qsPrm.department.ToString()), DateTime.Now, 1);
                    }
                    // Tur 1 always writes a collection record of Tutar and copies virmanCarisi as
                    // it is.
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
                    // Session["qsPrm"] is already null, so reloading cannot repeat a failed
                    // booking. Calls that ran before the exception stay in effect.
                    dvBasarili.Visible = false;
                    dvHata.Visible = true;
                    lblHata.Text = "Ödeme kaydedilemedi.";
                }

            }
        }
    }
}
