namespace ZENNORIA.LookUp
{
    public partial class HouseType
    {
        protected global::System.Web.UI.WebControls.Panel pnlHouseTypes;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtHouseType;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtHouseTypeDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxHouseType;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
