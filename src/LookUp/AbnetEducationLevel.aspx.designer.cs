namespace ZENNORIA.LookUp
{
    public partial class AbnetEducationLevel
    {
        protected global::System.Web.UI.WebControls.Panel pnlAbneTmhrtLevel;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtEducationLevelName;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtEducationLevelDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxAbnetEducaionLevel;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
