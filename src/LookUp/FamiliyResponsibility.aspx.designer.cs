namespace ZENNORIA.LookUp
{
    public partial class FamiliyResponsibility
    {
        protected global::System.Web.UI.WebControls.Panel pnlFamilyResponsibilities;
        protected global::System.Web.UI.WebControls.Label ለበለ;
        protected global::System.Web.UI.WebControls.TextBox txtGingnunetSim;
        protected global::System.Web.UI.WebControls.Label lblKehinetDescription;
        protected global::System.Web.UI.WebControls.TextBox txtBetesebHalafinetDescription;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxBetesebHalafinetoch;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
