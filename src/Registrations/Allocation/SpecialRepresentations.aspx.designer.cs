namespace ZENNORIA.Registrations.Allocation
{
    public partial class SpecialRepresentations
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::Telerik.Web.UI.RadComboBox cbxTewokayFullName;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::Telerik.Web.UI.RadComboBox cbxReasonForRepresentation;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::Telerik.Web.UI.RadComboBox cbxMenfesawiMaereg;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadComboBox cbxWekayEducationLevel;
        protected global::System.Web.UI.WebControls.Label Label61;
        protected global::Telerik.Web.UI.RadComboBox cbxAlemawiMaereg;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref0;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZerf;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtMiddleName;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image image1;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtLastName;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.CheckBoxList cbListYetemarutAbnetTimhrtoch;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxRepresentationInformation;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvRepresentationLetter;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
