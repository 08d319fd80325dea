namespace ZENNORIA.Confirmations
{
    public partial class HRRecurimentConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Button btnConfmedTransactions;
        protected global::System.Web.UI.WebControls.Button btnWaitingTransactions;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxHRUnconfirmedRecurimentList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtForId;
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
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationTYpe;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationType;
        protected global::System.Web.UI.WebControls.Label lblHRName;
        protected global::System.Web.UI.WebControls.TextBox txtHRName;
        protected global::System.Web.UI.WebControls.Label lblDate;
        protected global::System.Web.UI.WebControls.TextBox txtHRConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image7;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::System.Web.UI.WebControls.Button btnCancelRequest;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvRecurementLetter;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblWaitning;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected global::System.Web.UI.WebControls.Label lblGenderW;
        protected global::System.Web.UI.WebControls.TextBox txtGenderW;
        protected global::System.Web.UI.WebControls.Label lblAgeW;
        protected global::System.Web.UI.WebControls.TextBox txtAgeW;
        protected global::System.Web.UI.WebControls.Label lblSiraZerfW;
        protected global::System.Web.UI.WebControls.TextBox txtSiraZerfW;
        protected global::System.Web.UI.WebControls.Label lblSalaryW;
        protected global::System.Web.UI.WebControls.TextBox txtSalaryW;
        protected global::System.Web.UI.WebControls.Label lblApplicationDateW;
        protected global::System.Web.UI.WebControls.TextBox txtApplicationDateW;
        protected global::System.Web.UI.WebControls.Label lblHRNoteW;
        protected global::System.Web.UI.WebControls.TextBox txtHRNoteW;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::Telerik.Web.UI.RadNotification RadNotification2;
    }
}
