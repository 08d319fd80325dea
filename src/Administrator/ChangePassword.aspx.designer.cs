namespace ZENNORIA.Administrator
{
    public partial class ChangePassword
    {
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadTextBox txtOldPassword;
        protected global::System.Web.UI.WebControls.Label Label34;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadTextBox txtNewPassword;
        protected global::System.Web.UI.WebControls.Label Label35;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::Telerik.Web.UI.RadTextBox txtConformNewPassword;
        protected global::System.Web.UI.WebControls.Label Label36;
        protected global::System.Web.UI.WebControls.Label lblMessage1;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.WebControls.Button btnChangePassword;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
