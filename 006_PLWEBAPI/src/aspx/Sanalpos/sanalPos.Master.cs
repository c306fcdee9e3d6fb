/*
 * Master page for the payment pages; its load handler does nothing, so content pages supply all
 * behavior.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace PL_WEB_API.aspx.Sanalpos
{
    public partial class sanalPos : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
