namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class EletKirstinaInformation
    {
        protected global::System.Web.UI.WebControls.Panel Panel3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtFatherFullName;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtBabyBirthDate;
        protected global::System.Web.UI.WebControls.Image image1;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.TextBox txtMotherFullName;
        protected global::System.Web.UI.WebControls.Label Label65;
        protected global::System.Web.UI.WebControls.TextBox txtKirstanaDate;
        protected global::System.Web.UI.WebControls.Image image2;
        protected global::System.Web.UI.WebControls.Label Label15;
        protected global::System.Web.UI.WebControls.TextBox txtBabyFullName;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtKirstnaAbatFullName;
        protected global::System.Web.UI.WebControls.Label Label64;
        protected global::System.Web.UI.WebControls.TextBox txtBabyKirstinaSim;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtKirstinaYnesutKahinSim;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbGender;
        protected global::System.Web.UI.WebControls.Label lblImage;
        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;
        protected global::System.Web.UI.WebControls.Label Label67;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnPreview;
        protected global::System.Web.UI.WebControls.Label Label68;
        protected global::System.Web.UI.WebControls.TextBox txtRegistrationDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::Telerik.Web.UI.RadGrid gridBabyPhoto;
        protected global::System.Web.UI.WebControls.Label Label69;
        protected global::System.Web.UI.WebControls.TextBox txtHRName;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.Button btnSearchInformation;
        protected global::System.Web.UI.WebControls.Button btnSearchKirstinaInformation;
        protected global::System.Web.UI.WebControls.Label lblNameForSearching;
        protected global::System.Web.UI.WebControls.TextBox txtNameForSearching;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.ListBox lbxKirstinaInformation;
        protected global::System.Web.UI.WebControls.Button btnBirthCertificate;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvKirstinaCertificate;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
