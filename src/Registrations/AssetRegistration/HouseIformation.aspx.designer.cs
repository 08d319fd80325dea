namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class HouseIformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label38;
        protected global::Telerik.Web.UI.RadComboBox cbxHouseType;
        protected global::System.Web.UI.WebControls.Label Label39;
        protected global::System.Web.UI.WebControls.TextBox txtUniqueNumber;
        protected global::System.Web.UI.WebControls.Label Label40;
        protected global::Telerik.Web.UI.RadComboBox cbxHouseStatus;
        protected global::System.Web.UI.WebControls.Label Label41;
        protected global::System.Web.UI.WebControls.TextBox txtHouseArea;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::System.Web.UI.WebControls.TextBox txtLocation;
        protected global::System.Web.UI.WebControls.Label Label44;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label Label45;
        protected global::System.Web.UI.WebControls.TextBox txtStoreKeeperName;
        protected global::System.Web.UI.WebControls.Label Label46;
        protected global::System.Web.UI.WebControls.TextBox txtRegistrationDate;
        protected global::System.Web.UI.WebControls.Image imgReturningDate;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxHouseInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
