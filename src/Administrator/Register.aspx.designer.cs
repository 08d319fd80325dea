namespace ZENNORIA.Administrator
{
    public partial class Register
    {
        protected global::Telerik.Web.UI.RadTabStrip RadTabStrip1;
        protected global::Telerik.Web.UI.RadMultiPage RadMultiPage1;
        protected global::Telerik.Web.UI.RadPageView RadPageView1;
        protected global::System.Web.UI.WebControls.Panel pnlUserRegistration;
        protected global::Telerik.Web.UI.RadListBox lbxRegstration;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgayFullName;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadComboBox cmbTypeOfUser;
        protected global::System.Web.UI.WebControls.Label Label41;
        protected global::System.Web.UI.WebControls.Label Label44;
        protected global::Telerik.Web.UI.RadTextBox txtUserNameRegistraton;
        protected global::System.Web.UI.WebControls.Label Label47;
        protected global::System.Web.UI.WebControls.Button btnDeleteUser;
        protected global::System.Web.UI.WebControls.Label Label45;
        protected global::Telerik.Web.UI.RadTextBox txtPasswordRegistration;
        protected global::System.Web.UI.WebControls.Label Label48;
        protected global::System.Web.UI.WebControls.Label Label46;
        protected global::Telerik.Web.UI.RadTextBox txtConfirmPasswordRegistration;
        protected global::System.Web.UI.WebControls.Label Label49;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::Telerik.Web.UI.RadPageView RadPageView2;
        protected global::System.Web.UI.WebControls.Panel pnlSetPassword;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::Telerik.Web.UI.RadTextBox txtRole;
        protected global::System.Web.UI.WebControls.Label Label34;
        protected global::System.Web.UI.WebControls.ListBox lbxRoleInformation;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::Telerik.Web.UI.RadTextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label Label50;
        protected global::Telerik.Web.UI.RadTextBox txtCreator;
        protected global::System.Web.UI.WebControls.Button btnCancelRole;
        protected global::System.Web.UI.WebControls.Button btnCreateRole;
        protected global::System.Web.UI.WebControls.Button btnUpdateRole;
        protected global::System.Web.UI.WebControls.Button btnDeleteRole;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
        protected global::Telerik.Web.UI.RadToolTip RadToolTip1;
        protected global::System.Web.UI.WebControls.Label Label42;
        protected global::System.Web.UI.WebControls.Button btnYes;
        protected global::System.Web.UI.WebControls.Button btnNo;
        protected global::Telerik.Web.UI.RadToolTip RadToolTip2;
        protected global::System.Web.UI.WebControls.Label Label51;
        protected global::System.Web.UI.WebControls.Button btnYesRole;
        protected global::System.Web.UI.WebControls.Button btnNoRole;
    }
}
