namespace ZENNORIA.Finances
{
    public partial class Kifyawoch
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.TextBox txtFirstName;
        protected global::System.Web.UI.WebControls.Label Label13;
        protected global::Telerik.Web.UI.RadComboBox cbxPayingReason;
        protected global::System.Web.UI.WebControls.Button btnOtherAgelglotZeref;
        protected global::System.Web.UI.WebControls.Label Label11;
        protected global::System.Web.UI.WebControls.TextBox txtKirstnaSim;
        protected global::System.Web.UI.WebControls.Label lblAamount;
        protected global::System.Web.UI.WebControls.TextBox txtAamount;
        protected global::System.Web.UI.WebControls.Label dpPayementDate;
        protected global::System.Web.UI.WebControls.TextBox txtPaymentDate;
        protected global::System.Web.UI.WebControls.Image image3;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label lblAamount0;
        protected global::System.Web.UI.WebControls.TextBox txtFainanceName;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnSave;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.WebControls.ListBox lbxLiyuLiyuKifyawochInformation;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
