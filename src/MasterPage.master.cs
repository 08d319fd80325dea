/*
 * Checks on first load that the session holds a user name and a user type, sending the visitor to
 * the login page if either is missing. It then shows the name and trims the Telerik navigation
 * menu according to the numeric user type. Types other than 2 to 5 keep the full menu. The link
 * buttons redirect to the change-password page or, after clearing the session's UserID, to the
 * login page.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZENNORIA
{
    public partial class SiteMaster : MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The session check, the name label and the menu trimming run only on the first
            // request, not on postbacks.
            if (!IsPostBack)
            {
                if (Session["UserFullName"] == null || Session["TypeOfUser"] == null)
                {
                    Response.Redirect("~/Administrator/Login.aspx");
                    return;
                }
                lblUserName.Text = Session["UserFullName"].ToString();
                // Session["UserFullName"] and Session["TypeOfUser"] must be set before this page
                // loads. A missing key redirects to the login page and a non-numeric type throws
                // FormatException.
                if (Convert.ToInt32(Session["TypeOfUser"].ToString()) == 2)
                {
                    // Each RemoveAt shifts later items down, so every index refers to the menu as
                    // already trimmed. For type 2 these steps remove top-level items 2, 4, 5 and 7
                    // and sub-items 2 and 3 of item 6, counted in the untrimmed menu.
                    NavigationMenu.Items.RemoveAt(2);
                    NavigationMenu.Items.RemoveAt(3);
                    NavigationMenu.Items.RemoveAt(3);
                    NavigationMenu.Items[3].Items.RemoveAt(2);
                    NavigationMenu.Items[3].Items.RemoveAt(2);
                    NavigationMenu.Items.RemoveAt(4);
                }
                if (Convert.ToInt32(Session["TypeOfUser"].ToString()) == 3)
                {
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(2);
                    NavigationMenu.Items.RemoveAt(2);
                    NavigationMenu.Items.RemoveAt(2);
                    NavigationMenu.Items[2].Items.RemoveAt(0);
                    NavigationMenu.Items[2].Items.RemoveAt(0);
                    NavigationMenu.Items[2].Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(3);
                }
                if (Convert.ToInt32(Session["TypeOfUser"].ToString()) == 4)
                {
                    // The four RemoveAt(1) calls remove items 1 to 4, and the two RemoveAt(3)
                    // calls then remove items 7 and 8, counted in the untrimmed menu.
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(3);
                    NavigationMenu.Items.RemoveAt(3);
                   
                }

                if (Convert.ToInt32(Session["TypeOfUser"].ToString()) == 5)
                { 
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(1);
                    NavigationMenu.Items.RemoveAt(2);
                    NavigationMenu.Items[2].Items.RemoveAt(0);
                    NavigationMenu.Items[2].Items.RemoveAt(0);
                    NavigationMenu.Items[2].Items.RemoveAt(0);
                    NavigationMenu.Items.RemoveAt(3);
                }                      
                
                }
              
        }

        protected void NavigationMenu_MenuItemClick(object sender, MenuEventArgs e)
        {

        }
        protected void lbtnChangePassword_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Administrator/ChangePassword.aspx");
        }

        protected void lbtnLogOut_Click(object sender, EventArgs e)
        {
            // Only the UserID key is cleared here, and the session itself is not abandoned.
            Session["UserID"] = null;
            Response.Redirect("~/Administrator/Login.aspx");
        }

        

       
       
        }  
    
}
