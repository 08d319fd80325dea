namespace ZENNORIA
{
    public partial class ResponsibleConfirmationa
    {
        protected global::System.Web.UI.WebControls.Label hprCount;
        protected global::System.Web.UI.WebControls.HyperLink hprForRecuitment;
        protected global::System.Web.UI.WebControls.HyperLink hprForAnnualLeave;
        protected global::System.Web.UI.WebControls.HyperLink hprForPromotion;
        protected global::System.Web.UI.WebControls.HyperLink hprForSMET;
        protected global::System.Web.UI.WebControls.HyperLink hprForRepresentations;
        protected global::System.Web.UI.WebControls.HyperLink hprForAssetTransactions;
        protected global::System.Web.UI.WebControls.HyperLink hprForPuchaseRequest;
        protected global::System.Web.UI.WebControls.HyperLink hprForWithdrawal;
        protected global::System.Web.UI.WebControls.HyperLink hprForKirstnaRegistration;
        protected global::System.Web.UI.WebControls.HyperLink hprForGabchaRegistration;
        protected global::System.Web.UI.WebControls.HyperLink hprEgeda;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected global::System.Web.UI.WebControls.HyperLink hprWoreda;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink2;
    }
}
