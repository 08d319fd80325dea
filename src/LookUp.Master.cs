/*
 * Master page code-behind with an empty load handler; its placeholder and hyperlinks are declared
 * in the designer.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA
{
    public partial class LookUpMaster : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
