namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class YizotaBotawochInformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label38;
        protected global::Telerik.Web.UI.RadComboBox cbxYizotaType;
        protected global::System.Web.UI.WebControls.Label Label39;
        protected global::System.Web.UI.WebControls.TextBox txtArea;
        protected global::System.Web.UI.WebControls.Label Label40;
        protected global::Telerik.Web.UI.RadComboBox cbxCountry;
        protected global::System.Web.UI.WebControls.Label Label41;
        protected global::Telerik.Web.UI.RadComboBox cbxRegion;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label Label42;
        protected global::Telerik.Web.UI.RadComboBox cbxZone;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref0;
        protected global::System.Web.UI.WebControls.Label Label48;
        protected global::Telerik.Web.UI.RadComboBox cbxWoreda;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref1;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::System.Web.UI.WebControls.TextBox txtKebele;
        protected global::System.Web.UI.WebControls.Label Label46;
        protected global::System.Web.UI.WebControls.TextBox txtOwningDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Label Label44;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label Label45;
        protected global::System.Web.UI.WebControls.TextBox txtStoreKeeperName;
        protected global::System.Web.UI.WebControls.Label Label49;
        protected global::System.Web.UI.WebControls.TextBox txtRegistrationDate;
        protected global::System.Web.UI.WebControls.Image imgReturningDate;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxYizotaInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
