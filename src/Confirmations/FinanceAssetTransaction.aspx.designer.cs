namespace ZENNORIA.Confirmations
{
    public partial class FinanceAssetTransaction
    {
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxFinanceUnconfirmedInformation;
        protected global::System.Web.UI.WebControls.Label lblCustomerFulName;
        protected global::System.Web.UI.WebControls.TextBox txtCustomerName;
        protected global::System.Web.UI.WebControls.Label lblTrnasctionType;
        protected global::System.Web.UI.WebControls.TextBox txtTransactionType;
        protected global::System.Web.UI.WebControls.Label lblQuseType;
        protected global::System.Web.UI.WebControls.TextBox txtQuseType;
        protected global::System.Web.UI.WebControls.Label lblQuseName;
        protected global::System.Web.UI.WebControls.TextBox txtQuseName;
        protected global::System.Web.UI.WebControls.Label lblQuseQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuseQuantity;
        protected global::System.Web.UI.WebControls.Label lblRequestedDate;
        protected global::System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Label lblRetutningDate;
        protected global::System.Web.UI.WebControls.TextBox txtReturningDate;
        protected global::System.Web.UI.WebControls.Label lblNoOfDays;
        protected global::System.Web.UI.WebControls.TextBox txtNumberOfDays;
        protected global::System.Web.UI.WebControls.Label lblBossDecision;
        protected global::System.Web.UI.WebControls.TextBox txtBossDecision;
        protected global::System.Web.UI.WebControls.Label lblDailyRentPrice;
        protected global::System.Web.UI.WebControls.TextBox txtDailyRentPrice;
        protected global::System.Web.UI.WebControls.Label lblMonthlyRentPrice;
        protected global::System.Web.UI.WebControls.TextBox txtMonthlyRentPrice;
        protected global::System.Web.UI.WebControls.Label lblSallingPrice;
        protected global::System.Web.UI.WebControls.TextBox txtSallingPrice;
        protected global::System.Web.UI.WebControls.Label lblTotalPrice;
        protected global::System.Web.UI.WebControls.TextBox txtTotalPrice1;
        protected global::System.Web.UI.WebControls.Label lblFinanceComment;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceComment;
        protected global::System.Web.UI.WebControls.Label lblFainanceName;
        protected global::System.Web.UI.WebControls.TextBox txtFinanceName;
        protected global::System.Web.UI.WebControls.Label lblPayemetDate;
        protected global::System.Web.UI.WebControls.TextBox txtPayementDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::System.Web.UI.WebControls.Button btnKifyaDeresegn;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvKifyaDeresegn;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
