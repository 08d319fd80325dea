namespace ZENNORIA
{
    public partial class LookUpMaster
    {
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected global::System.Web.UI.WebControls.HyperLink hprlKelil;
        protected global::System.Web.UI.WebControls.HyperLink hprlZone;
        protected global::System.Web.UI.WebControls.HyperLink hprWoreda;
        protected global::System.Web.UI.WebControls.HyperLink hprlYekihinetDereja;
        protected global::System.Web.UI.WebControls.HyperLink hprAbnetTimhrtDereja;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink5;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink6;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink3;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink10;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink4;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink9;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink7;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink8;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
