/*
 * Manages login users and roles on one page with two tabs. On first load it fills the user list,
 * the person combo, the user-type combo and the role list from controllers, and sets the button
 * states. Selecting a user or a role loads its row into the form and switches the buttons to
 * update/delete mode through the Render helpers. Saving, updating and deleting call
 * SecurityController, show the outcome in RadNotification1, reload the lists and reset the form.
 * User input is gathered into the UserInformation field before each save or update, and deletes go
 * through a tooltip whose Yes button does the work.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using Telerik.Web.UI;
using System.Data.SqlClient;
using ZENNORIAEntity.Administrator;

namespace ZENNORIA.Administrator
{
    public partial class Register : BasePage
    {
        /// <summary>
        /// Filled by AddToUserDictionary and read by the save and update handlers in the same
        /// request; the page object is rebuilt per request, so it must be refilled before each use.
        /// </summary>
        Dictionary<string, string> UserInformation;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lists are loaded only on the first request, because clearing and refilling them on a
            // postback would drop the selection before the click and selection handlers read
            // SelectedValue.
            if (!IsPostBack)
            {
                SetUser();
                RenderSaveRole();
                RenderSaveUser();                
                LoadAgelgayInformation();
                btnSave.Enabled = true;
                // Adding "" gives an empty string rather than null when the session holds no
                // UserFullName.
                txtCreator.Text = Session["UserFullName"] + "";
                FillRole();
                FillRoleInformation();
            }
            
        }

        /// <summary>
        /// New-user mode: Save on, delete off; RenderUpdateUser is the mirror for an existing user.
        /// </summary>
        private void RenderSaveUser()
        {
            btnSave.Enabled = true;
            btnDeleteUser.Enabled = false;
        }
        private void RenderUpdateUser()
        {
            btnSave.Enabled = false;
            btnDeleteUser.Enabled = true;

        }
        /// <summary>
        /// New-role mode: only Create is enabled; RenderUpdateRole flips all three buttons for a
        /// selected role.
        /// </summary>
        private void RenderSaveRole()
        {
            btnCreateRole.Enabled = true;
            btnUpdateRole.Enabled = false;
            btnDeleteRole.Enabled = false;

        }
        private void RenderUpdateRole()
        {
            btnCreateRole.Enabled = false;
            btnUpdateRole.Enabled = true;
            btnDeleteRole.Enabled = true;

        }
        /// <summary>
        /// Column 0 becomes the item value, which is later saved as Agelgay_ID, and column 1 the
        /// shown text; clearing first keeps repeat calls from duplicating items, and an empty table
        /// leaves the combo empty.
        /// </summary>
        private void LoadAgelgayInformation()
        {
            AgelgayInformationController _AgelgayInformationController = new AgelgayInformationController();
            DataTable _DataTable = _AgelgayInformationController.LoadAgelgayInformation();

            cbxAgelgayFullName.Items.Clear();
            if (_DataTable.Rows.Count > 0)
            {
                for (int i = 0; i < _DataTable.Rows.Count; i++)
                {
                    RadComboBoxItem _RadComboBoxItem = new RadComboBoxItem();
                    _RadComboBoxItem.Text = _DataTable.Rows[i].ItemArray[1].ToString() + "";
                    _RadComboBoxItem.Value = _DataTable.Rows[i].ItemArray[0].ToString() + "";
                    cbxAgelgayFullName.Items.Add(_RadComboBoxItem);
                }

            }
        }
        /// <summary>
        /// Rebuilds the user list with column 0 as value and column 1 as text; that value is parsed
        /// with Convert.ToInt32 by the select, update and delete handlers, so it must hold an
        /// integer key.
        /// </summary>
        protected void SetUser()
        {
            SecurityController _SecurityController = new SecurityController();
            DataTable DT_Member = _SecurityController.UploadAllUser();
            lbxRegstration.Items.Clear();
           for (int i=0; i<DT_Member.Rows.Count; i++)
            {
                RadListBoxItem _RadListBoxItem = new RadListBoxItem();
                _RadListBoxItem.Value = DT_Member.Rows[i].ItemArray[0].ToString();
                _RadListBoxItem.Text = DT_Member.Rows[i].ItemArray[1].ToString();
                lbxRegstration.Items.Add(_RadListBoxItem);
                FillRole();
            }
        }
        /// <summary>
        /// Reads the same role table as FillRole but into the role tab's list, whose selected value
        /// becomes the Id for role updates and deletes.
        /// </summary>
        private void FillRoleInformation()
        {
            SecurityController _SecurityController = new SecurityController();
            DataTable DT_Member = _SecurityController.UploadRoles();
            lbxRoleInformation.Items.Clear();
            for (int i = 0; i < DT_Member.Rows.Count; i++)
            {
                ListItem _ListItem = new ListItem();
                _ListItem.Value = DT_Member.Rows[i].ItemArray[0].ToString();
                _ListItem.Text = DT_Member.Rows[i].ItemArray[1].ToString();
                lbxRoleInformation.Items.Add(_ListItem);


            }
        }

        /// <summary>
        /// Fills the user-type combo from the role table, so a user's type is a role's column-0
        /// key; it runs after role creation and update so new roles show up as choices.
        /// </summary>
        protected void FillRole()
        {
            SecurityController _SecurityController = new SecurityController();
            DataTable DT_Pension = _SecurityController.UploadRoles();
            cmbTypeOfUser.Items.Clear();
            for (int i = 0; i < DT_Pension.Rows.Count; i++)
            {
                RadComboBoxItem _RadComboBoxItem = new RadComboBoxItem();
                _RadComboBoxItem.Value = DT_Pension.Rows[i].ItemArray[0].ToString() + "";
                _RadComboBoxItem.Text = DT_Pension.Rows[i].ItemArray[1].ToString() + "";
                cmbTypeOfUser.Items.Add(_RadComboBoxItem);

            }

        }
        /// <summary>
        /// Id is the role selected in the list, which is empty when nothing is selected, as on
        /// create; Creator falls back to "" when the session has no UserID.
        /// </summary>
        private Dictionary<string, string> GetRoleInformation()
        {
            Dictionary<string, string> RoleInformation = new Dictionary<string, string>();
            RoleInformation.Add("Role_Name", txtRole.Text);
            RoleInformation.Add("Description", txtDescription.Text); ;
            RoleInformation.Add("Creator", Session["UserID"] + "");
            RoleInformation.Add("Id", lbxRoleInformation.SelectedValue);
            return RoleInformation;
        }

        /// <summary>
        /// Only a hash of the trimmed password is stored, so "  abc " and "abc" give the same hash;
        /// the person key and user type come straight from the combo selections.
        /// </summary>
        public void AddToUserDictionary()
        {
            UserInformation = new Dictionary<string, string>();
            UserInformation.Add("Agelgay_ID", cbxAgelgayFullName.SelectedValue);
            UserInformation.Add("UserName", txtUserNameRegistraton.Text);
            UserInformation.Add("Password", SecurityManager.CreatePasswordHash(txtPasswordRegistration.Text.Trim()));
            UserInformation.Add("Type of User", cmbTypeOfUser.SelectedValue);
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {

            AddToUserDictionary();
            SecurityController _SecurityController = new SecurityController();
            // On success the list is reloaded before the form is cleared; on failure the form
            // keeps what was typed so it can be corrected.
            if (_SecurityController.SaveUser(UserInformation) == true)
            {

                RadNotification1.Text = "ተጠቃሚ በትክክል ተመዝግቧል!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                SetUser();
                ClearUserComponents();
            }
            else
            {
                RadNotification1.Text = "አልተመዘገበም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }
        private void ClearUserComponents()
        {
            cbxAgelgayFullName.ClearSelection();
            cmbTypeOfUser.ClearSelection();
            txtUserNameRegistraton.Text=string.Empty;
            txtPasswordRegistration.Text = string.Empty;
            txtConfirmPasswordRegistration.Text = string.Empty;
            RenderSaveUser();

        }
        protected void lbxRegstration_SelectedIndexChanged(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();
            // Expects UploadUser to return at least one row, read as column 1 person key, column 2
            // user type and column 3 user name.
            DataTable DT_UserInformation = _SecurityController.UploadUser(Convert.ToInt32(lbxRegstration.SelectedValue));
            cbxAgelgayFullName.SelectedValue = DT_UserInformation.Rows[0].ItemArray[1].ToString();
            cmbTypeOfUser.SelectedValue = DT_UserInformation.Rows[0].ItemArray[2].ToString();
            txtUserNameRegistraton.Text = DT_UserInformation.Rows[0].ItemArray[3].ToString();
            // The stored password is never loaded; both boxes are put in plain-text mode and
            // filled with a fixed mask, and btnYes_Click sets them back to password mode.
            txtPasswordRegistration.TextMode = InputMode.SingleLine;
            txtPasswordRegistration.Text = "************";
            txtConfirmPasswordRegistration.TextMode = InputMode.SingleLine;
            txtConfirmPasswordRegistration.Text = "************";
            RenderUpdateUser();
            
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();
            AddToUserDictionary();
            // Re-hashes whatever is in the password box; the mask left in place keeps the stored
            // password.
            if (txtPasswordRegistration.Text == "************") UserInformation["Password"] = null;
            // The target user is taken from the list selection, so a user must be selected and its
            // value must parse as an integer.
            if (_SecurityController.UpdateUser(UserInformation, Convert.ToInt32(lbxRegstration.SelectedValue)) == true)
            {
                RadNotification1.Text = "በትክክል ተሻሽሏል!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                ClearUserComponents();
                SetUser();
            }
            else
            {
                RadNotification1.Text = "አልተሻሻለም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearUserComponents();
        }

        /// <summary>
        /// Only opens the confirmation tooltip; btnYes_Click performs the delete and btnNo_Click
        /// just resets the buttons.
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            RadToolTip1.Title = "መረጋገጫ መልእክት";
            RadToolTip1.Show();
            
        }
        protected void btnYes_Click(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();
            // Deletes the user still selected in the list; on success the list is rebuilt and both
            // password boxes go back to hidden input.
            if (_SecurityController.DeleteUser(Convert.ToInt32(lbxRegstration.SelectedValue)) == true)
            {
                RadNotification1.Text = "ተጠቃሚ ጠፍቱል!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                SetUser();
                RenderSaveUser();
                Session["conformation"] = null;
                txtPasswordRegistration.TextMode = InputMode.Password;
                txtConfirmPasswordRegistration.TextMode = InputMode.Password;
            }
            else
            {
                RadNotification1.Text = "ካቴጎሪ አልጠፋም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }

        }
        protected void btnNo_Click(object sender, EventArgs e)
        {
            RenderSaveUser();
        }
        private void ClearRoleComponents()
        {
            txtRole.Text = string.Empty;
            txtDescription.Text = string.Empty;
            RenderSaveRole();
        }
        protected void btnCancelRole_Click(object sender, EventArgs e)
        {
            ClearRoleComponents();
        }
        protected void btnCreateRole_Click(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();
            // Only a completely empty role name is refused; a name made of spaces passes this
            // check.
            if (txtRole.Text != "")
            {
                lblMessage.Text = string.Empty;
                if (_SecurityController.CreateRole(GetRoleInformation()) == true)
                {
                    RadNotification1.Text = "በትክክል ተፈጥሩአል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // Both role lists are refreshed so the new role appears as a user type and in
                    // the role tab.
                    FillRole();
                    FillRoleInformation();
                    ClearRoleComponents();

                }
                else
                {
                    RadNotification1.Text = " አልተፈጠረም!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }


            }
            else
            {
                RadNotification1.Text = "ምርጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }

        protected void btnUpdateRole_Click(object sender, EventArgs e)
        {

        }
        protected void lbxRoleInformation_SelectedIndexChanged1(object sender, EventArgs e)
        {
            
            SecurityController _SecurityController = new SecurityController();
            // Uses the UploadRoles overload that takes an id; columns 1 to 3 of row 0 fill name,
            // description and creator, so the creator box shows the stored creator instead of the
            // session name set on first load.
            DataTable DT_RoleInformation = _SecurityController.UploadRoles(Convert.ToInt32(lbxRoleInformation.SelectedValue));
            txtRole.Text = DT_RoleInformation.Rows[0].ItemArray[1].ToString();
            txtDescription.Text = DT_RoleInformation.Rows[0].ItemArray[2].ToString();
            txtCreator.Text = DT_RoleInformation.Rows[0].ItemArray[3].ToString();
            RenderUpdateRole();
        }
        protected void btnYesRole_Click(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();

            // When at least one user exists, rebuilding the user list also rebuilds the user-type
            // combo through SetUser, so the deleted role drops out of the choices.
            if (_SecurityController.DeleteRole(Convert.ToInt32(lbxRoleInformation.SelectedValue)) == true)
            {
                RadNotification1.Text = "ጠፍቱል!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                SetUser();
                FillRoleInformation();
                SetUser();
                RenderSaveRole();

                Session["conformation"] = null;
            }
            else
            {
                RadNotification1.Text = "ካቴጎሪ አልጠፋም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }
        protected void btnDeleteRole_Click(object sender, EventArgs e)
        {
            RadToolTip2.Title = "መረጋገጫ መልእክት";
            RadToolTip2.Show();
        }
        protected void btnNoRole_Click(object sender, EventArgs e)
        {
            RenderSaveRole();
        }
        protected void btnUpdateRole_Click1(object sender, EventArgs e)
        {
            SecurityController _SecurityController = new SecurityController();

            if (txtRole.Text != "")
            {
                lblMessage.Text = string.Empty;
                // The payload's Id is the role selected in the list, so the update targets that
                // role; afterwards only the user-type combo is reloaded.
                if (_SecurityController.UpdateRole(GetRoleInformation()) == true)
                {

                    RadNotification1.Text = "በትክክል ተሻሽሏል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FillRole();
                }
                else
                {
                    RadNotification1.Text = " አልተሻሻም!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "ምርጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
            }
        }
    }
}
