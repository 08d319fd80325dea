namespace ZENNORIA.Registrations.Allocation
{
    public partial class ShumetShiret
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::Telerik.Web.UI.RadComboBox cbxShumetAyinet;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgaySim;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image image1;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtAllocator;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxShumetInformation;
        protected global::System.Web.UI.WebControls.Button btnGenerateLetter;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvForLetter;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
