namespace ZENNORIA.Confirmations
{
    public partial class BossWukilinaConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedWukilnaList;
        protected global::System.Web.UI.WebControls.Label lblAgelgayName;
        protected global::System.Web.UI.WebControls.TextBox txtAgelgayName;
        protected global::System.Web.UI.WebControls.Label lblWokayName;
        protected global::System.Web.UI.WebControls.TextBox txtWokayName;
        protected global::System.Web.UI.WebControls.Label blSiraZerf;
        protected global::System.Web.UI.WebControls.TextBox txtAgelglotZerf;
        protected global::System.Web.UI.WebControls.Label lblReason;
        protected global::System.Web.UI.WebControls.TextBox txtWukilinaReason;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtSartDate;
        protected global::System.Web.UI.WebControls.Label lblEndDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Label lblHRComment;
        protected global::System.Web.UI.WebControls.TextBox txtHRComment;
        protected global::System.Web.UI.WebControls.Label lblBossName;
        protected global::System.Web.UI.WebControls.TextBox txtBossName;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected global::System.Web.UI.WebControls.Image image4;
        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
