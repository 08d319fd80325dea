namespace ZENNORIA.Confirmations
{
    public partial class BossAssetPurchasingRequestConfirmation
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label lblNotification;
        protected global::System.Web.UI.WebControls.ListBox lbxBossUnconfirmedAssetPurchaseRequestList;
        protected global::System.Web.UI.WebControls.Label lblAssetType;
        protected global::System.Web.UI.WebControls.TextBox txtAssetType;
        protected global::System.Web.UI.WebControls.Label lblAssetName;
        protected global::System.Web.UI.WebControls.TextBox txtAssetName;
        protected global::System.Web.UI.WebControls.Label lblQuantity;
        protected global::System.Web.UI.WebControls.TextBox txtQuantity;
        protected global::System.Web.UI.WebControls.Label lblReason;
        protected global::System.Web.UI.WebControls.TextBox txtREason;
        protected global::System.Web.UI.WebControls.Label lblREquestedDate;
        protected global::System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected global::System.Web.UI.WebControls.Label lblStoreKeeperName;
        protected global::System.Web.UI.WebControls.TextBox txtStoreKeeperName;
        protected global::System.Web.UI.WebControls.Label lblStoreKeeperComment;
        protected global::System.Web.UI.WebControls.TextBox txtStoreKeeperComment;
        protected global::System.Web.UI.WebControls.Label lblBossComment;
        protected global::System.Web.UI.WebControls.TextBox txtBossComment;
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
