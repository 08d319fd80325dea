/*
 * Code-behind partial class for a report page; its controls, including combo boxes, date text
 * boxes and a report viewer, are declared in the designer part.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZENNORIA.Reports.HRReports
{
    public partial class GeneralHRReports : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
