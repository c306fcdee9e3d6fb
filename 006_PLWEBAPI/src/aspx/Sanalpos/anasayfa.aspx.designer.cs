namespace PL_WEB_API.aspx.Sanalpos
{
    public partial class anasayfa
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnToplamTutar;
        protected global::System.Web.UI.WebControls.HiddenField hdnOdenecekTutar;
        protected global::System.Web.UI.WebControls.HiddenField hdnTaksitSayisi;
        protected global::System.Web.UI.WebControls.HiddenField hdnVposID;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvHata;
        protected global::System.Web.UI.WebControls.Label lblHata;
        protected global::System.Web.UI.WebControls.Button btnTd;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvBilgiler;
        protected global::System.Web.UI.HtmlControls.HtmlInputText name;
        protected global::System.Web.UI.HtmlControls.HtmlInputText cardnumber;
        protected global::System.Web.UI.HtmlControls.HtmlInputText expirationdate;
        protected global::System.Web.UI.HtmlControls.HtmlInputText securitycode;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtAciklama;
        protected global::System.Web.UI.WebControls.Literal ltrTutarAylik;
        protected global::System.Web.UI.WebControls.Literal ltrTutarToplam;
        protected global::System.Web.UI.WebControls.Button btnDevamEt;
        protected global::System.Web.UI.WebControls.Label ltrTutar;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvTakTab;
        protected global::System.Web.UI.WebControls.Literal ltrTaksitTablosu;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvIslemBekle;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl dvBasarili;
    }
}
