namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class AssetPurchaseRequest
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.HyperLink HyperLink1;
        protected System.Web.UI.WebControls.Label Label38;
        protected Telerik.Web.UI.RadComboBox cbxAssetType;
        protected System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected System.Web.UI.WebControls.Label Label45;
        protected System.Web.UI.WebControls.TextBox txtAssetName;
        protected System.Web.UI.WebControls.Label Label39;
        protected System.Web.UI.WebControls.TextBox txtQuantity;
        protected System.Web.UI.WebControls.Label Label40;
        protected System.Web.UI.WebControls.TextBox txtRequestReason;
        protected System.Web.UI.WebControls.Label Label41;
        protected System.Web.UI.WebControls.TextBox txtRequestedDate;
        protected System.Web.UI.WebControls.Image imgStartDate;
        protected System.Web.UI.WebControls.Label Label43;
        protected System.Web.UI.WebControls.TextBox txtStoreKeeperName;
        protected System.Web.UI.WebControls.Label Label44;
        protected System.Web.UI.WebControls.TextBox txtDescription;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxRequestedAssetInformation;
        protected Telerik.Web.UI.RadNotification RadNotification1;
    }
}
