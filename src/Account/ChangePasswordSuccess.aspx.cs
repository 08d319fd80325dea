/*
 * Code-behind for the password-change confirmation page; its page load does no work.
 */
using System;
using System.Web.UI;

namespace ZENNORIA.Account
{
    public partial class ChangePasswordSuccess : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
