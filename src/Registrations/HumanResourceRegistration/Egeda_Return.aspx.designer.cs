namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class Egeda_Return
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxTemporarlySuspentiomMembersList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected global::System.Web.UI.WebControls.Label lblPhoneNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneNumber;
        protected global::System.Web.UI.WebControls.Label lblLeavingDateW;
        protected global::System.Web.UI.WebControls.TextBox txtLeavingDateW;
        protected global::System.Web.UI.WebControls.Label lblReturningDateW;
        protected global::System.Web.UI.WebControls.TextBox txtReturnigDateW;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
