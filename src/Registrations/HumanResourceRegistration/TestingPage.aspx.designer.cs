namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class TestingPage
    {
        protected global::Telerik.Web.UI.RadMultiPage RadMMultiPage1;
        protected global::Telerik.Web.UI.RadPageView RadPageView1;
        protected global::System.Web.UI.WebControls.Panel Panel2;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;
    }
}
