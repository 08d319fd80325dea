namespace ZENNORIA.LookUp
{
    public partial class Woreda
    {
        protected global::System.Web.UI.WebControls.Panel pnlWoreda;
        protected global::System.Web.UI.WebControls.Label lblRegion;
        protected global::Telerik.Web.UI.RadComboBox cbxWoredaRegion;
        protected global::System.Web.UI.WebControls.Label lblZone;
        protected global::Telerik.Web.UI.RadComboBox cbxWoredaZone;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtWoredaName;
        protected global::System.Web.UI.WebControls.Label lblTown;
        protected global::System.Web.UI.WebControls.TextBox txtWoredaTown;
        protected global::System.Web.UI.WebControls.Label lblLoction;
        protected global::System.Web.UI.WebControls.TextBox txtLocation;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtWoredaDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxWoreda;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
