namespace ZENNORIA.LookUp.Administrations
{
    public partial class CommonAssetNames
    {
        protected global::System.Web.UI.WebControls.Panel pnlCommonQuseNames;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtQuseName;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDesceiption;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxQuseNames;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
