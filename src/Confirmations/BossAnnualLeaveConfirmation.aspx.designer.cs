namespace ZENNORIA.Confirmations
{
    public partial class BossAnnualLeaveConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedAnnualLeaveList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.Label lblNumberOfAvaliableDays;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentAvailableDayes;
        protected global::System.Web.UI.WebControls.Label lblNumberOfRequesedDays;
        protected global::System.Web.UI.WebControls.TextBox txtNumberOfRequestedDays;
        protected global::System.Web.UI.WebControls.Label lblStartingDays;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Label lblReturningDate;
        protected global::System.Web.UI.WebControls.TextBox txtReturningDate;
        protected global::System.Web.UI.WebControls.Label lblNote;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
