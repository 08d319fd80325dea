namespace ZENNORIA.Confirmations
{
    public partial class EdgetZiwuwur
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossEdgetZiwuwuwrList;
        protected global::System.Web.UI.WebControls.Label lblAgelgaySim;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayFullName;
        protected global::System.Web.UI.WebControls.Label lblChangeType;
        protected global::System.Web.UI.WebControls.TextBox txtChangeType;
        protected global::System.Web.UI.WebControls.Label lblCurrentSiraZerf;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentSiraZerf;
        protected global::System.Web.UI.WebControls.Label lblNewSiraZerf;
        protected global::System.Web.UI.WebControls.TextBox txtNextSiraZerf;
        protected global::System.Web.UI.WebControls.Label lblReasonForChange;
        protected global::System.Web.UI.WebControls.TextBox txtReasonForChange;
        protected global::System.Web.UI.WebControls.Label lblCurrentSalary;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentSalary;
        protected global::System.Web.UI.WebControls.Label lblNewSalary;
        protected global::System.Web.UI.WebControls.TextBox txtNewSalary;
        protected global::System.Web.UI.WebControls.Label lblNote;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Label lblStartingDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartingDate;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossCOmment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBoosConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Image imgBossConfirmationDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
