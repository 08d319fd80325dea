namespace ZENNORIA.Confirmations
{
    public partial class BossWithdrawalConfirmation
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label lblNotification;
        protected System.Web.UI.WebControls.ListBox lbxWithdrawalList;
        protected System.Web.UI.WebControls.Label lblWochiReason;
        protected System.Web.UI.WebControls.TextBox txtWochiReason;
        protected System.Web.UI.WebControls.Label lblAmount;
        protected System.Web.UI.WebControls.TextBox txtAmount;
        protected System.Web.UI.WebControls.Label lblRequestedDate;
        protected System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected System.Web.UI.WebControls.Label lblFinanceName;
        protected System.Web.UI.WebControls.TextBox txtFinanceName;
        protected System.Web.UI.WebControls.Label lblFinanceNote;
        protected System.Web.UI.WebControls.TextBox txtFinanceNote;
        protected System.Web.UI.WebControls.Label lblBossName;
        protected System.Web.UI.WebControls.TextBox txtBossName;
        protected System.Web.UI.WebControls.Label lblBossComment;
        protected System.Web.UI.WebControls.TextBox txtBossComment;
        protected System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected System.Web.UI.WebControls.Image image4;
        protected System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnConfirm;
        protected Telerik.Web.UI.RadNotification RadNotification1;
    }
}
