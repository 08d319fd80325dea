namespace ZENNORIA.Registrations.Allocation
{
    public partial class OfficeHomeAllocations
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::Telerik.Web.UI.RadComboBox cbxMedebaAyinet;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelgaySim;
        protected global::System.Web.UI.WebControls.Label lblMarefiaBiro;
        protected global::Telerik.Web.UI.RadComboBox cbxOfficeHome;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtNote;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxBetBiroInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
