/*
 * Sets the session's UserID to null on every load, postbacks included.
 */
using System;

namespace ZENNORIA.Administrator
{
    public partial class WebForm1 : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Session["UserID"] = null;
        }
    }
}
