namespace ZENNORIA.Reports
{
    public partial class AgelgayList
    {
        protected global::Telerik.Web.UI.RadComboBox cbxInformatonType;
        protected global::System.Web.UI.WebControls.Label lblAgelgayCondition;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgayStatus;
        protected global::System.Web.UI.WebControls.Label lblDepartment;
        protected global::Telerik.Web.UI.RadComboBox cbxDepartement;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Button btnGenerateReport;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvrEmployeeList;
    }
}
