/*
 * Page code-behind whose Page_Load is empty, so no server logic runs on load.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;



namespace ZENNORIA
{
    public class Help : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }


}
