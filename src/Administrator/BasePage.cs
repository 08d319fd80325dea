/*
 * Pages built on this base send visitors with no UserID in session to the administrator login
 * page.
 */
using System;
using System.Web;

namespace ZENNORIA.Administrator
{
    public class BasePage : System.Web.UI.Page
    {
        private void Page_PreInit(object sender, EventArgs e)
        {
            if (Session["UserID"] == null)
            {
                Response.Redirect("~/Administrator/Login.aspx");
            }
        }
    }
}
