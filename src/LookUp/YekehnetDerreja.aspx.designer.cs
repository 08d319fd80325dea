namespace ZENNORIA.LookUp
{
    public partial class YekehinetDerreja
    {
        protected global::System.Web.UI.WebControls.Panel pnlYekehinetDereja;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtYekihinetDereja;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxKeinetDereja;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
