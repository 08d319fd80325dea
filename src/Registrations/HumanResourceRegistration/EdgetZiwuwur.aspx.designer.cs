namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class EdgetZiwuwur
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgaySim;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::Telerik.Web.UI.RadComboBox cbxTypeOfChange;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentSiraZerf;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::Telerik.Web.UI.RadComboBox cbxNextSiraZerf;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label lblReasonForChange;
        protected global::System.Web.UI.WebControls.TextBox txtReasonForChange;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtCurrentSalary;
        protected global::System.Web.UI.WebControls.Label Label12;
        protected global::System.Web.UI.WebControls.TextBox txtNewSalary;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxEdgetZewuwurInformation;
        protected global::System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvEdgetZiwuwurForLetter;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
