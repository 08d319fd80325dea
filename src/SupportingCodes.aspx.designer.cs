namespace ZENNORIA
{
    public partial class SupportingCodes
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
