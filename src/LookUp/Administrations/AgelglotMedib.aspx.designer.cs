namespace ZENNORIA.LookUp.Administrations
{
    public partial class AgelglotMedib
    {
        protected global::System.Web.UI.WebControls.Panel pnlAgelglotZerfoch;

        protected global::System.Web.UI.WebControls.Label ለበለ;

        protected global::System.Web.UI.WebControls.TextBox txtAgelglotMedib;

        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;

        protected global::System.Web.UI.WebControls.TextBox txtAgelglotMedibDescription;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.ListBox lbxAgelgloMediboch;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
