/*
 * Writes whatever earlier code stored in session key "rf" straight to the response. The key is
 * cleared first, so each stored value is served only once.
 */
using OBREVIK;
using SanalPosEntities;
using System;
using System.Web;
using System.Web.UI;

namespace PL_WEB_API.aspx.Sanalpos.sipay
{
    public class _3dUrl : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
       
            if (Session["rf"] != null)
            {
                string url = Session["rf"].ToString();
                Session["rf"] = null;
                Response.Write(url);
            }
        }
    }
}
