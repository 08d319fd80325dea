namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayFamilyInformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel10;
        protected global::System.Web.UI.WebControls.Label Label36;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgayFullName;
        protected global::System.Web.UI.WebControls.Label Label60;
        protected global::Telerik.Web.UI.RadComboBox cbxFamilyRelationship;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label Label28;
        protected global::System.Web.UI.WebControls.TextBox txtFamilyFirstName;
        protected global::System.Web.UI.WebControls.Label Label29;
        protected global::System.Web.UI.WebControls.TextBox txtFamilyMiddleName;
        protected global::System.Web.UI.WebControls.Label Label30;
        protected global::System.Web.UI.WebControls.TextBox txtFamilyLastName;
        protected global::System.Web.UI.WebControls.Label Label31;
        protected global::System.Web.UI.WebControls.TextBox txtFamilyKirstinaSim;
        protected global::System.Web.UI.WebControls.Label Label32;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxFamilyGender;
        protected global::System.Web.UI.WebControls.Label Label33;
        protected global::System.Web.UI.WebControls.TextBox dpFamBirthDate;
        protected global::System.Web.UI.WebControls.Image image1;
        protected global::System.Web.UI.WebControls.Label Label34;
        protected global::Telerik.Web.UI.RadComboBox cbxFamilyEducationLevel;
        protected global::System.Web.UI.WebControls.Label Label38;
        protected global::Telerik.Web.UI.RadComboBox cbxFamilyMetedaderya;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref0;
        protected global::System.Web.UI.WebControls.Label Label37;
        protected global::System.Web.UI.WebControls.TextBox txtFamilyDescription;
        protected global::System.Web.UI.WebControls.Button btnClearFamily;
        protected global::System.Web.UI.WebControls.Button btnSaveFamily;
        protected global::System.Web.UI.WebControls.Button btnUpdateFamily;
        protected global::System.Web.UI.WebControls.ListBox lbxFamilyInformation;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
