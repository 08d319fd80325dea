namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayReferenceInformation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel11;
        protected global::System.Web.UI.WebControls.Panel Panel4;
        protected global::System.Web.UI.WebControls.Label Label39;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgayNameReference;
        protected global::System.Web.UI.WebControls.Label Label40;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceFirstName;
        protected global::System.Web.UI.WebControls.Label Label41;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceMiddleName;
        protected global::System.Web.UI.WebControls.Label Label42;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceLastName;
        protected global::System.Web.UI.WebControls.Label Label43;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceKirstnaSim;
        protected global::System.Web.UI.WebControls.Label Label44;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxReferenceGender;
        protected global::System.Web.UI.WebControls.Label Label45;
        protected global::System.Web.UI.WebControls.TextBox dbReferenceBirthDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Label Label46;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceMessriaBet;
        protected global::System.Web.UI.WebControls.Label Label48;
        protected global::Telerik.Web.UI.RadComboBox cbxReferenceMetedaderya;
        protected global::System.Web.UI.WebControls.Label Label49;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceWorhawiGebi;
        protected global::System.Web.UI.WebControls.Button btnClearReferenceBasicData;
        protected global::System.Web.UI.WebControls.Panel Panel5;
        protected global::System.Web.UI.WebControls.Label Label50;
        protected global::Telerik.Web.UI.RadComboBox cbxReferenceCountry;
        protected global::System.Web.UI.WebControls.Label Label51;
        protected global::Telerik.Web.UI.RadComboBox cbxReferenceLivingRegion;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label lblReferenceLivingZone;
        protected global::Telerik.Web.UI.RadComboBox cbxReferenceZone;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref0;
        protected global::System.Web.UI.WebControls.Label lblReferenceLivingWoreda;
        protected global::Telerik.Web.UI.RadComboBox cbxReferenceWoreda;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref1;
        protected global::System.Web.UI.WebControls.Label Label54;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceKebele;
        protected global::System.Web.UI.WebControls.Label Label74;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceHouseNo;
        protected global::System.Web.UI.WebControls.Label Label55;
        protected global::System.Web.UI.WebControls.TextBox txtReferencePhoneNumber;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox txtReferenceDescription;
        protected global::System.Web.UI.WebControls.Button btnClearReferenceAdrashaData;
        protected global::System.Web.UI.WebControls.Button btnSaveReferenceInformation;
        protected global::System.Web.UI.WebControls.Button btnUpdateReferenceInformation;
        protected global::System.Web.UI.WebControls.ListBox lbxReferenceInformation;
        protected global::System.Web.UI.WebControls.Button btnBack;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
