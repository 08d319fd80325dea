namespace ZENNORIA.AoutoSystems
{
    public partial class AssetTransactions
    {
        protected global::System.Web.UI.WebControls.Panel pnlAnnualleave;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::Telerik.Web.UI.RadComboBox cbxYears;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Button btnCalculate;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
