/*
 * Handles Sipay's cancel redirect when a pending QSPrm sits in session. The query-string error
 * fields are HTML-encoded into the error label, and the SipayOdemeEntity from session key "ent" is
 * appended as JSON. The QSPrm is then taken out of session, and for Tur 1 the order fiche whose
 * LOGICALREF is invoice_id gets a failure note.
 */
using OBREVIK;
using MELVEREX.Model;
using Newtonsoft.Json;
using SanalPosEntities;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PL_WEB_API.aspx.Sanalpos.sipay
{
    public class cancelUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected System.Web.UI.WebControls.Label lblHata;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Without a pending QSPrm the page shows nothing, so a repeat visit after the entry is
            // cleared updates nothing.
            if (Session["qsPrm"] != null)
            {
                string error_code = Request.QueryString["error-code"];
                string error = Request.QueryString["error"];
                string invoice_id = Request.QueryString["invoice_id"];
                string sipay_status = Request.QueryString["sipay_status"];
                string order_no = Request.QueryString["order_no"];
                string status_description = Request.QueryString["status_description"];
                string sipay_payment_method = Request.QueryString["sipay_payment_method"];
                // Null query values concatenate as empty, so every label text appears even when
                // its value is missing.
                string data1 = "error_code : " + error_code + " invoice_id : " + invoice_id + " error : " + error + "sipay_status :" + sipay_status + "order_no :" + order_no + "status_description :" + status_description + "sipay_payment_method :" + sipay_payment_method;
                lblHata.Text = HttpUtility.HtmlEncode(data1);


                if (Session["ent"] != null)
                {
                    SipayOdemeEntity sipayOdeme = (SipayOdemeEntity)Session["ent"];
                    // The "ent" entity is shown but stays in session, unlike qsPrm.
                    lblHata.Text += "</br> </br></hr>" + JsonConvert.SerializeObject(sipayOdeme);
                }

                QSPrm qsPrm = (QSPrm)Session["qsPrm"];
                // qsPrm is cleared before any update, so the failure note is written at most once
                // per pending payment.
                Session["qsPrm"] = null;
                LG_001_01_ORFICHE order = null;
                try
                {
                    if (qsPrm.Tur == 1)
                    {
                        // The order is chosen by invoice_id from the query string, not by
                        // qsPrm.IslemNo. A missing or non-numeric value throws, the exception is
                        // swallowed, and order stays null.
                        int siparisID = int.Parse(invoice_id);
                        order = new BLL_ORFICHE().GetAll(a => a.LOGICALREF == siparisID).FirstOrDefault();
                    }
                }
                catch { }

                if (order != null && qsPrm.Tur == 1)
                {

                    // Only GENEXP4 changes; STATUS stays as it was.
                    order.GENEXP4 = "Ödeme sırasında hata oluştu.";
                    new OBREVIK.BLL_ORFICHE().Update(order);
                }




            }
        }
    }
}
