/*
 * Shows a fixed notification with the Ok icon on every load of the page, postbacks included, since
 * Page_Load has no IsPostBack check.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class TestingPage : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            RadNotification1.Text = "ገንባታ ላይ ነው";
            RadNotification1.ContentIcon = "Ok";
            RadNotification1.Show();
        }
    }
}
