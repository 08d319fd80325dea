namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AnnualLeaveReturn
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxOnAnnualLeaveList;
        protected global::System.Web.UI.WebControls.Button btnGotDeadLineAnnualLeaves;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.Label lblNumberOfRequestdDaysW0;
        protected global::System.Web.UI.WebControls.TextBox txtNumberOfRequestedDays;
        protected global::System.Web.UI.WebControls.Label lblLeavingDate;
        protected global::System.Web.UI.WebControls.TextBox txtLeavingDate;
        protected global::System.Web.UI.WebControls.Label lblReturningDate;
        protected global::System.Web.UI.WebControls.TextBox txtReturnigDate;
        protected global::System.Web.UI.WebControls.Label lblNote;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Label lblBossDecison;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecision;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblAnnualLeaveConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtAnnualLeaveCcnfirmationDate;
        protected global::System.Web.UI.WebControls.Label lblRetrnedDate;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentReturningDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.WebControls.Button btnUnconfirnedConfirm;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label lblWaitingList;
        protected global::System.Web.UI.WebControls.ListBox lbxAnualLeaveReturningDeadLinaPassedList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayNameW;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayNameW;
        protected global::System.Web.UI.WebControls.Label blPhoneNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneNumber;
        protected global::System.Web.UI.WebControls.Label lblNumberOfRequestdDays;
        protected global::System.Web.UI.WebControls.TextBox txtNumberOfRequestedDaysW;
        protected global::System.Web.UI.WebControls.Label lblHRNoteW;
        protected global::System.Web.UI.WebControls.TextBox txtHRNoteW;
        protected global::System.Web.UI.WebControls.Label lblLeavingDateW;
        protected global::System.Web.UI.WebControls.TextBox txtLeavingDateW;
        protected global::System.Web.UI.WebControls.Label lblReturningDateW;
        protected global::System.Web.UI.WebControls.TextBox txtReturnigDateW;
        protected global::System.Web.UI.WebControls.Label lblBossDecisonW;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecisionW;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDateW;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDateW;
        protected global::System.Web.UI.WebControls.Label lblBossCommentW;
        protected global::System.Web.UI.WebControls.TextBox txtBossCommentW;
        protected global::System.Web.UI.WebControls.Label lblYasaleftYeqenBizat;
        protected global::System.Web.UI.WebControls.TextBox txtYasalefutYeqenBizat;
        protected global::System.Web.UI.WebControls.Button btnCloseW;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
