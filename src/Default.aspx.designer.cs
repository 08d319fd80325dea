namespace ZENNORIA
{
    public partial class _Default
    {
        protected global::System.Web.UI.WebControls.Image Image4;
    }
}
