namespace ZENNORIA.Confirmations
{
    public partial class AssetTransactions
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Label lblNotification;
        protected System.Web.UI.WebControls.ListBox lbxBossUnconfirmedInformation;
        protected System.Web.UI.WebControls.Label lblCustomerFulName;
        protected System.Web.UI.WebControls.TextBox txtCustomerName;
        protected System.Web.UI.WebControls.Label lblTrnasctionType;
        protected System.Web.UI.WebControls.TextBox txtTransactionType;
        protected System.Web.UI.WebControls.Label lblQuseType;
        protected System.Web.UI.WebControls.TextBox txtQuseType;
        protected System.Web.UI.WebControls.Label lblQuseName;
        protected System.Web.UI.WebControls.TextBox txtQuseName;
        protected System.Web.UI.WebControls.Label lblRequestedDate;
        protected System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected System.Web.UI.WebControls.Label lblQuseCode;
        protected System.Web.UI.WebControls.TextBox txtQuseCode;
        protected System.Web.UI.WebControls.Label lblCurrentAmount;
        protected System.Web.UI.WebControls.TextBox txtCurrentAmount;
        protected System.Web.UI.WebControls.Label lblRequestedQuantity;
        protected System.Web.UI.WebControls.TextBox txtRequestedQuantity;
        protected System.Web.UI.WebControls.Label lblStartDate;
        protected System.Web.UI.WebControls.TextBox txtStartDate;
        protected System.Web.UI.WebControls.Label lblRetutningDate;
        protected System.Web.UI.WebControls.TextBox txtReturningDate;
        protected System.Web.UI.WebControls.Label lblNoOfDays;
        protected System.Web.UI.WebControls.TextBox txtNumberOfDays;
        protected System.Web.UI.WebControls.Label lblBossName;
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected System.Web.UI.WebControls.Label lblComment;
        protected System.Web.UI.WebControls.TextBox txtBossName;
        protected System.Web.UI.WebControls.Label lblConfirmationDate;
        protected System.Web.UI.WebControls.TextBox txtConfirmationDate;
        protected System.Web.UI.WebControls.Image image3;
        protected System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnConfirm;
        protected Telerik.Web.UI.RadNotification RadNotification1;
    }
}
