namespace ZENNORIA.Confirmations
{
    public partial class BossEletKirstinaConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label lblNotification;

        protected global::System.Web.UI.WebControls.ListBox lbxEletKirstinaInformation;

        protected global::System.Web.UI.WebControls.Label lblBabyName;

        protected global::System.Web.UI.WebControls.TextBox txtBabyName;

        protected global::System.Web.UI.WebControls.Label lblBabyKirstinaSim;

        protected global::System.Web.UI.WebControls.TextBox txtBabyKirstinaSim;

        protected global::System.Web.UI.WebControls.Label lblRequestDate;

        protected global::System.Web.UI.WebControls.TextBox txtRequestDate;

        protected global::System.Web.UI.WebControls.Label lblHRName;

        protected global::System.Web.UI.WebControls.TextBox txtHRName;

        protected global::System.Web.UI.WebControls.Label lblBossName;

        protected global::System.Web.UI.WebControls.TextBox txtBossName;

        protected global::System.Web.UI.WebControls.Label lblBossConfirmationDate;

        protected global::System.Web.UI.WebControls.TextBox txtBossConfirmationDate;

        protected global::System.Web.UI.WebControls.Image image4;

        protected global::System.Web.UI.WebControls.RadioButtonList rbxConfirmationType;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.WebControls.Button btnConfirm;

        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
