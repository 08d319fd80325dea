namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class PhotoSample
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::System.Web.UI.WebControls.Label lblImage;
        protected global::System.Web.UI.WebControls.FileUpload imgUpload;
        protected global::System.Web.UI.WebControls.Button btnPreview;
        protected global::Telerik.Web.UI.RadGrid gridEmployeePhoto;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
