namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class ShiyachSitotaEqawoch
    {
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label Label38;
        protected global::Telerik.Web.UI.RadComboBox cbxQusType;
        protected global::System.Web.UI.WebControls.Label Label39;
        protected global::Telerik.Web.UI.RadComboBox cbxQusCode;
        protected global::System.Web.UI.WebControls.Label Label40;
        protected global::Telerik.Web.UI.RadComboBox cbxQusQuality;
        protected global::System.Web.UI.WebControls.Label Label41;
        protected global::Telerik.Web.UI.RadComboBox cbxQusSourceType;
        protected global::System.Web.UI.WebControls.Label Label42;
        protected global::Telerik.Web.UI.RadComboBox cbxQuserviceType;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::System.Web.UI.WebControls.TextBox txtPrice;
        protected global::System.Web.UI.WebControls.Label Label45;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label Label46;
        protected global::System.Web.UI.WebControls.TextBox dbSalingDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Button btnClearEqaData;
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbGender;
        protected global::System.Web.UI.WebControls.Label Label58;
        protected global::Telerik.Web.UI.RadComboBox cbxCountry;
        protected global::System.Web.UI.WebControls.Label Label59;
        protected global::Telerik.Web.UI.RadComboBox cbxRegion;
        protected global::System.Web.UI.WebControls.Label Label60;
        protected global::Telerik.Web.UI.RadComboBox cbxZone;
        protected global::System.Web.UI.WebControls.Label Label61;
        protected global::Telerik.Web.UI.RadComboBox cbxWoreda;
        protected global::System.Web.UI.WebControls.Label Label62;
        protected global::System.Web.UI.WebControls.TextBox txtLivingKebele;
        protected global::System.Web.UI.WebControls.Label Label63;
        protected global::System.Web.UI.WebControls.TextBox txtLivingouseNumber;
        protected global::System.Web.UI.WebControls.Label Label64;
        protected global::System.Web.UI.WebControls.TextBox txtPhoneNumber;
        protected global::System.Web.UI.WebControls.Button btnClearTekerayTewashData;
        protected global::System.Web.UI.WebControls.Label Label65;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnClearAll;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxShiyachSitotaEqawochInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
