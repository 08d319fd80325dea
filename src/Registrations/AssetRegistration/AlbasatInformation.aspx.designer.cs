namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class AlbasatInformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label Label38;

        protected global::Telerik.Web.UI.RadComboBox cbxQusType;

        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;

        protected global::System.Web.UI.WebControls.Label Label41;

        protected global::Telerik.Web.UI.RadComboBox cbxQusSourceType;

        protected global::System.Web.UI.WebControls.Label Label43;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.Label Label39;

        protected global::System.Web.UI.WebControls.TextBox txtQusUniqueNumber;

        protected global::System.Web.UI.WebControls.Label Label48;

        protected global::System.Web.UI.WebControls.TextBox txtQuantity;

        protected global::System.Web.UI.WebControls.Label Label40;

        protected global::Telerik.Web.UI.RadComboBox cbxQusQuality;

        protected global::System.Web.UI.WebControls.Label lblRegistrationDate;

        protected global::System.Web.UI.WebControls.TextBox txtRecieptDate;

        protected global::System.Web.UI.WebControls.Image image4;

        protected global::System.Web.UI.WebControls.Label Label46;

        protected global::System.Web.UI.WebControls.TextBox txtFabricationDate;

        protected global::System.Web.UI.WebControls.Image image3;

        protected global::System.Web.UI.WebControls.Label Label47;

        protected global::System.Web.UI.WebControls.TextBox txtFabricationCampany;

        protected global::System.Web.UI.WebControls.Label Label44;

        protected global::System.Web.UI.WebControls.TextBox txtDescription;

        protected global::System.Web.UI.WebControls.Label Label49;

        protected global::System.Web.UI.WebControls.TextBox txtStorKeeperName;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.ListBox lbxQusaqusInformation;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
