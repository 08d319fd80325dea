namespace ZENNORIA.Confirmations
{
    public partial class HRWukilinaConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnConfmedTransactions;
        protected global::System.Web.UI.WebControls.Button btnWaitingTransactions;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxHRConfirmedWukilinaList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtId;
        protected global::System.Web.UI.WebControls.Label lblWokayName;
        protected global::System.Web.UI.WebControls.TextBox txtWokayName;
        protected global::System.Web.UI.WebControls.Label blSiraZerf;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZerf;
        protected global::System.Web.UI.WebControls.Label lblReason;
        protected global::System.Web.UI.WebControls.TextBox txtWukilinaReason;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtSartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Label lblHRComment;
        protected global::System.Web.UI.WebControls.TextBox txtHRComment;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossDecition;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecision;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblHRConfimedName;
        protected global::System.Web.UI.WebControls.TextBox txtHRConfimedName;
        protected global::System.Web.UI.WebControls.Label lblHRConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtHRConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedClear;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::System.Web.UI.WebControls.Button btnCancelRequest;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvRepresentationLetter;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblWaitingList;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedAnualLeaveList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected global::System.Web.UI.WebControls.Label lblWokayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtWokayNameW;
        protected global::System.Web.UI.WebControls.Label lblYesiraZerfW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZerfW;
        protected global::System.Web.UI.WebControls.Label lblWukilnaReasonW;
        protected global::System.Web.UI.WebControls.TextBox txtWukilnaReasonW;
        protected global::System.Web.UI.WebControls.Label lblStartDateW;
        protected global::System.Web.UI.WebControls.TextBox txtStartDateW;
        protected global::System.Web.UI.WebControls.Label lblEndDateW;
        protected global::System.Web.UI.WebControls.TextBox txtEndDateW;
        protected global::System.Web.UI.WebControls.Label lblHRCommentW;
        protected global::System.Web.UI.WebControls.TextBox txtHRCommentW;
        protected global::System.Web.UI.WebControls.Button btnTurnBack;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
