/*
 * Lets a visitor create an account through a CreateUserWizard, then signs them in and redirects
 * them. Page_Load keeps ReturnUrl as the wizard's continue destination only when IsLocalUrl
 * accepts it. RegisterUser_CreatedUser reads that destination back after creation and uses the
 * site root when it is empty.
 */
using System;
using System.Security;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using ZENNORIAEntity.Administrator;
using ZENNORIAEntity;
using ZENNORIA.Administrator;
namespace ZENNORIA.Account
{
    public partial class Register : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            RegisterUser.ContinueDestinationPageUrl = IsLocalUrl(returnUrl) ? returnUrl : null;
        }
        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            foreach (char c in url)
            {
                if (Char.IsControl(c))
                {
                    return false;
                }
            }
            // Turns "~/x" into "/x" so app-relative paths go through the same slash checks;
            // "//host" and "\\host" would otherwise be read by browsers as another host.
            if (url.StartsWith("~/"))
            {
                url = url.Substring(1);
            }
            if (url.StartsWith("//") || url.StartsWith("/\\") || url.StartsWith("\\"))
            {
                return false;
            }
            Uri uri;
            return Uri.TryCreate(url, UriKind.Relative, out uri);
        }
        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            
            // false makes the forms-authentication cookie last only for the browser session.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl))
            {
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
