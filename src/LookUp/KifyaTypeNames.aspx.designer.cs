namespace ZENNORIA.LookUp
{
    public partial class KifyaTypeNames
    {
        protected global::System.Web.UI.WebControls.Panel pnlMetedaderia;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtKifyaName;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxKifyaNames;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
