/*
 * Page class whose load handler does no work, so the page does nothing on load.
 */
using ZENNORIA.Supporting_Tools;
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ZENNORIA.LookUp
{
    public partial class ጠጥሰተ : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        
        }
    }
}
