/*
 * Handles the admin sign-in form. The user name is trimmed, the typed password is hashed with
 * SecurityManager.CreatePasswordHash, and SecurityController checks the pair. On a match, the
 * identity row is copied into session and the browser goes to the home page; otherwise a red
 * message appears in lblMessage.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIAEntity.Administrator;
using ZENNORIAEntity;
using Telerik.Web.UI;

namespace ZENNORIA.Administrator
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
         
        }

        protected void btnLogin_Click(object sender, EventArgs e)
        {
            string userName = txtUserName.Text.Trim();
            string password = SecurityManager.CreatePasswordHash(txtPassword.Text);
            SecurityController securityController = new SecurityController();
            if(securityController.IsUserExsist(userName,password))
            {
               DataTable result = securityController.UploadIdentity(userName, password);
                // Columns are read by position, so the identity query must return id, user name,
                // full name, user type and identity id in this order. Later pages read UserID and
                // UserFullName from these session keys.
                Session["UserID"] = result.Rows[0].ItemArray[0];
                Session["UserName"] = result.Rows[0].ItemArray[1];
                Session["UserFullName"] = result.Rows[0].ItemArray[2];
                Session["TypeOfUser"] = result.Rows[0].ItemArray[3];
                Session["IdentityId"] = result.Rows[0].ItemArray[4];
                Response.Redirect("~/Default.aspx");
                
            }
            else
            {
                lblMessage.Text = "<span style='color:red; text-decoration:blink; font-size:14px;'>የተሳሳተ የተጠቃሚ መለያ ወይም የሚስጥር ቁልፍ!</span> ";
            }
        }
    }
}
