namespace ZENNORIA.Confirmations
{
    public partial class FInanceWithdrawalConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnConfmedTransactions;
        protected global::System.Web.UI.WebControls.Button btnWaitingTransactions;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossConfrmedWithdrawalRequestsWithdrawalList;
        protected global::System.Web.UI.WebControls.Label lblWochiReason;
        protected global::System.Web.UI.WebControls.TextBox txtWochiReason;
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.WebControls.Label lblAmount;
        protected global::System.Web.UI.WebControls.TextBox txtAmount;
        protected global::System.Web.UI.WebControls.Label lblRequestedDate;
        protected global::System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected global::System.Web.UI.WebControls.Label lblFinanceName;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceName;
        protected global::System.Web.UI.WebControls.Label lblFinanceNote;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceNote;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossDecison;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecision;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblFinanceConfirmerName;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceConfirmerName;
        protected global::System.Web.UI.WebControls.Label lblHRConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtHRConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedClear;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::System.Web.UI.WebControls.Button btnCancelRequest;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvLetter;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblWaiting;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedWitthdrawalRequests;
        protected global::System.Web.UI.WebControls.Label lblWochiReasonW;
        protected global::System.Web.UI.WebControls.TextBox txtWochiReasonW;
        protected global::System.Web.UI.WebControls.Label lblAmountW;
        protected global::System.Web.UI.WebControls.TextBox txtAmountW;
        protected global::System.Web.UI.WebControls.Label lblRequestedDateW;
        protected global::System.Web.UI.WebControls.TextBox txtRequestedDateW;
        protected global::System.Web.UI.WebControls.Label lblFinanceNameW;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceNameW;
        protected global::System.Web.UI.WebControls.Label lblFinanceNoteW;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceNoteW;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
