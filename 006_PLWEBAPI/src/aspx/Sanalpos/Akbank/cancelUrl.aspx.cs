/*
 * Shows the text stored under session key "ERROR" in the error label. The label is empty when no
 * such entry exists, and the session entry is left in place.
 */
using OBREVIK;
using Newtonsoft.Json;
using SanalPosEntities;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PL_WEB_API.aspx.Sanalpos.Akbank
{
    public class cancelUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected System.Web.UI.WebControls.Label lblHata;

        protected void Page_Load(object sender, EventArgs e)
        {
            lblHata.Text =( Session["ERROR"] ?? "").ToString();

        }
    }
}
