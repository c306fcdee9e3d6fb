/*
 * Turns the bank's 3D return form post into a SaleResponse and shows it in a label as HTML-encoded
 * JSON. Only a Response value of "Approved" becomes success; every other outcome is an error with
 * the most specific message available.
 */
using CP.VPOS.Models;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Web;

namespace PL_WEB_API.aspx.Sanalpos.nestpay
{
    public class return_url : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.Label lblSonuc;

        protected void Page_Load(object sender, EventArgs e)
        {
            // This default error state stands whenever the Response key is absent, including an
            // empty post. In that case the label colour is not set.
            SaleResponse response = new SaleResponse
            {
                statu = CP.VPOS.Enums.SaleResponseStatu.Error,
                message = "İşlem sırasında bilinmeyen bir hata oluştu"
            };

            NameValueCollection values = Request.Form;
            if (values.AllKeys.Contains("Response"))
            {
                if (values["Response"].ToString() == "Approved")
                {
                    response.statu = CP.VPOS.Enums.SaleResponseStatu.Success;
                    response.message = "İşlem başarıyla tamamlandı";
                    // TransId is optional; without it the transaction id is an empty string rather
                    // than null.
                    response.transactionId = values.AllKeys.Contains("TransId") ? values["TransId"].ToString() : "";
                    lblSonuc.ForeColor = System.Drawing.Color.Green;
                }
                else
                {
                    string message = "İşlem sırasında bir hata oluştu.";
                    // Message precedence works like this: a non-blank ErrMsg wins, then an
                    // mdStatus of "0" gives the 3D failure text, and otherwise the generic error
                    // text stays.
                    if (values.AllKeys.Contains("ErrMsg") && !string.IsNullOrWhiteSpace(values["ErrMsg"].ToString()))
                    {
                        message = values["ErrMsg"].ToString();
                    }
                    else if (values.AllKeys.Contains("mdStatus") && values["mdStatus"].ToString() == "0")
                    {
                        message = "3D doğrulaması başarısız.";
                    }
                    response.statu = CP.VPOS.Enums.SaleResponseStatu.Error;
                    response.message = message;
                    lblSonuc.ForeColor = System.Drawing.Color.Red;
                }
            }
            // Encoding the JSON keeps posted ErrMsg text from being rendered as markup.
            lblSonuc.Text = HttpUtility.HtmlEncode(JsonConvert.SerializeObject(response));
        }
    }
}
