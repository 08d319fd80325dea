namespace ZENNORIA.Registrations
{
    public partial class Employee
    {
        protected global::System.Web.UI.WebControls.Label lblEmpName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblImage;
        protected global::System.Web.UI.WebControls.FileUpload imgUpload;
        protected global::System.Web.UI.WebControls.Button btnPreview;
        protected global::Telerik.Web.UI.RadGrid gridEmployeePhoto;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.ListBox lbxEmployeeList;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
