/*
 * Login page code-behind that carries the incoming return URL over onto the registration link.
 */
using System;
using System.Web;
using System.Web.UI;

namespace ZENNORIA.Account
{
    public partial class Login : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // UrlEncode keeps the return URL intact as a single query-string value.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
