/*
 * Lets an administrator change a password. The handler hashes the old and new entries and checks
 * the old hash against the user identified by session values. It then requires the new entry to
 * match its confirmation, stores the new hash and redirects to the success page. Mismatches and
 * failures are reported through the message label or the notification control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIAEntity.Administrator;

namespace ZENNORIA.Administrator
{
    public partial class ChangePassword : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void btnChangePassword_Click(object sender, EventArgs e)
        {
            // Both entries are trimmed before hashing, so leading or trailing spaces never become
            // part of a password; the new hash is computed even when it ends up unused.
            string thisUsersOldPassHash = SecurityManager.CreatePasswordHash(txtOldPassword.Text.Trim());
            string thisUsersNewPassHash = SecurityManager.CreatePasswordHash(txtNewPassword.Text.Trim());
            SecurityController securityC=new SecurityController();
            // Requires Session IdentityId and UserID to be set, because a missing key throws on
            // ToString before any check runs.
            if(securityC.IsPassWordCorrect(Convert.ToInt32(Session["IdentityId"].ToString()),Convert.ToInt32(Session["UserID"].ToString()),thisUsersOldPassHash))
            { 
                lblMessage1.Text = string.Empty;
                // The comparison uses trimmed text, which matches what was hashed.
                if (txtNewPassword.Text.Trim() == txtConformNewPassword.Text.Trim())
                {
                    
                    lblMessage1.Text = string.Empty;    
                    if (securityC.ChangePassword(Convert.ToInt32(Session["IdentityId"].ToString()), thisUsersNewPassHash))
                    {
                        Response.Redirect("~/Account/ChangePasswordSuccess.aspx");
                        RadNotification1.Text = "ይለፍ ቃልዎት በትክክል ተቀይሯል!!";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                    }
                    else
                    {        
                        RadNotification1.Text = "ይለፍ ቃልዎት በትክክል አልተቀየረም!";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    lblMessage1.Text = "<span style='color:red; text-decoration:blink; font-size:14px;'>እባክዎትን ይለፍ ቃሉን ያትክክል ያስግቡ!</span> ";
                }
            }
            else
            {
                lblMessage1.Text = "<span style='color:red; text-decoration:blink; font-size:14px;'> ያስግቡት ይለፍ ቃል ትክክል አይደለም</span> ";
            }
        }
       
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Default.aspx");
        }
      
    }
}
