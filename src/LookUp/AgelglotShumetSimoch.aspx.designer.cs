namespace ZENNORIA.LookUp
{
    public partial class AgelglotShumetSimoch
    {
        protected global::System.Web.UI.WebControls.Panel pnlAgelglotZerfoch;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotShumetSim;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotShumetDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxAgelglotShumetInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
