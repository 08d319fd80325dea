namespace ZENNORIA.LookUp
{
    public partial class AskualaTemhirt_Dereja
    {
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel pnlAskualaTemhirtLevel;
        protected System.Web.UI.WebControls.Label ለበለ;
        protected System.Web.UI.WebControls.TextBox txtAskualaTemhirtDerejaNam;
        protected System.Web.UI.WebControls.Label lblKehinetDescription;
        protected System.Web.UI.WebControls.TextBox txtAskualaTemehrtDescription;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxAskualaTemehrtDerejawoch;
        protected Telerik.Web.UI.RadNotification RadNotification1;
    }
}
