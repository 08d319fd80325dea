/*
 * Page derived from Administrator.BasePage whose load handler is empty, so it adds nothing beyond
 * the base page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZENNORIA
{
    public class WebForm1 : Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
