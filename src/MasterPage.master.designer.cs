namespace ZENNORIA
{
    public partial class SiteMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder HeadContent;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Image Image3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Label lblUserName;
        protected global::System.Web.UI.WebControls.LinkButton lbtnChangePassword;
        protected global::System.Web.UI.WebControls.LinkButton lbtnLogOut;
        protected global::Telerik.Web.UI.RadMenu NavigationMenu;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblBossRecuitmentlNotification;
        protected global::System.Web.UI.WebControls.Label lblBossAnnualNotification;
        protected global::System.Web.UI.WebControls.Label lblBossPromotionNotification;
        protected global::System.Web.UI.WebControls.Label lblBossSMETNotification;
        protected global::System.Web.UI.WebControls.Label lblBossRepresentationNotification;
        protected global::System.Web.UI.WebControls.Label lblBossAssetTransactionNotification;
        protected global::System.Web.UI.WebControls.Label lblBossPurchaseRequestNotification;
        protected global::System.Web.UI.WebControls.Label lblBossWithdrawalRequestNotification;
        protected global::System.Web.UI.WebControls.Label lblBossKirstinaRegistrationRequestNotification;
        protected global::System.Web.UI.WebControls.Label lblBossGabchaaRegistrationRequestNotification;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
