namespace ZENNORIA.LookUp
{
    public partial class Zone
    {
        protected global::System.Web.UI.WebControls.Panel pnlZone;
        protected global::System.Web.UI.WebControls.Label lblRegion;
        protected global::Telerik.Web.UI.RadComboBox cbxRegion;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtZoneName;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox txtZoneCode;
        protected global::System.Web.UI.WebControls.Label lblCity;
        protected global::System.Web.UI.WebControls.TextBox txtZoneCity;
        protected global::System.Web.UI.WebControls.Label lblLocation;
        protected global::System.Web.UI.WebControls.TextBox txtZoneLocation;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtZoneDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxZone;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
