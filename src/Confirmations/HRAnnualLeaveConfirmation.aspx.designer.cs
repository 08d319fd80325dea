namespace ZENNORIA.Confirmations
{
    public partial class HRAnnualLeaveConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnConfmedTransactions;
        protected global::System.Web.UI.WebControls.Button btnWaitingTransactions;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossConfirmedAnnualLeaveList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayId;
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
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossDecison;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecision;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblHRName;
        protected global::System.Web.UI.WebControls.TextBox txtHRName;
        protected global::System.Web.UI.WebControls.Label lblHRConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtHRConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedClear;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::System.Web.UI.WebControls.Button btnCancelRequest;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvAnnualLeaveLetter;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblWaitingList;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedAnualLeaveList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected global::System.Web.UI.WebControls.Label lblCurrentAvailableNumberOfDaysW;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentAvalableNumberOfDaysW;
        protected global::System.Web.UI.WebControls.Label lblNumberOfRequestdDaysW;
        protected global::System.Web.UI.WebControls.TextBox txtNumberOfRequestedDaysW;
        protected global::System.Web.UI.WebControls.Label lblStartingDateW;
        protected global::System.Web.UI.WebControls.TextBox txtStartingDateW;
        protected global::System.Web.UI.WebControls.Label lblReturningDateW;
        protected global::System.Web.UI.WebControls.TextBox txtReturningDateW;
        protected global::System.Web.UI.WebControls.Label lblNoteW;
        protected global::System.Web.UI.WebControls.TextBox txtNoteW;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
