namespace ZENNORIA.Confirmations
{
    public partial class BossRecurimentConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedRecurimentList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.Label lblGender;
        protected global::System.Web.UI.WebControls.TextBox txtGender;
        protected global::System.Web.UI.WebControls.Label lblAge;
        protected global::System.Web.UI.WebControls.TextBox txtAge;
        protected global::System.Web.UI.WebControls.Label lblSiraZerf;
        protected global::System.Web.UI.WebControls.TextBox txtSiraZerf;
        protected global::System.Web.UI.WebControls.Label lblSalary;
        protected global::System.Web.UI.WebControls.TextBox txtSalary;
        protected global::System.Web.UI.WebControls.Label lblApplicationDate;
        protected global::System.Web.UI.WebControls.TextBox txtApplicationDate;
        protected global::System.Web.UI.WebControls.Label lblHRNote;
        protected global::System.Web.UI.WebControls.TextBox txtHRNote;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
