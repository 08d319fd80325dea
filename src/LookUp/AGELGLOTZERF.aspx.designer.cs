namespace ZENNORIA.LookUp
{
    public partial class AgelglotZerf
    {
        protected global::System.Web.UI.WebControls.Panel pnlAgelglotZerfoch;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZerfDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxAgelglotZerfoch;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
