/*
 * Maintains a lookup list of named types with descriptions, all read and written through
 * QuseTypeNameController. The first request shows every stored entry in lbxQuseNames and puts the
 * page in save mode. Picking an entry loads its name and description into the text boxes and
 * switches to update mode. Save and update both check the name before writing, then reload the
 * list and return to save mode. RenderSave and RenderUpdate are the only places that switch which
 * of btnSave and btnUpdate is enabled.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.Administrator;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ZENNORIA.LookUp.Administrations
{
    public partial class CommonAssetNames : BasePage
    {
        /// <summary>
        /// The buttons and list are set up only on the first request. Postbacks skip this, so
        /// refilling here cannot reset the list selection before lbxQuseNames_SelectedIndexChanged
        /// reads it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSave();
                FillQuseTypeNamesListBox();
            }
        }
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }
        private void RenderNone()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }
        /// <summary>
        /// Column 0 of each row becomes the item value, the id that
        /// lbxQuseNames_SelectedIndexChanged converts to an int. Column 1 becomes the visible name.
        /// The list is cleared before filling, so calling this after a save or update shows the
        /// stored entries once, without duplicates.
        /// </summary>
        public void FillQuseTypeNamesListBox()
        {
            RegistrationControllers.AssetControllers.QuseTypeNameController DAO =new RegistrationControllers.AssetControllers.QuseTypeNameController();
            System.Data.DataTable dt = DAO.LoadQuseTypeNameData();
            lbxQuseNames.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                item.Text = dt.Rows[i].ItemArray[1].ToString();
                lbxQuseNames.Items.Add(item);
            }
        }
        /// <summary>
        /// Empties only the two text boxes and returns to save mode. The list box selection is left
        /// as it is.
        /// </summary>
        protected void ClearComponenets()
        {
            txtQuseName.Text = string.Empty;
            txtDesceiption.Text = string.Empty;
            RenderSave();
        }
        /// <summary>
        /// Builds the field map passed to both save and update. Id is the list selection, which is
        /// an empty string when nothing is selected. Name and description are sent exactly as
        /// typed, including empty text.
        /// </summary>
        private Dictionary<string, string> GetQuseTypeNameData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            data.Add("Quse_Type_Name", txtQuseName.Text);
            data.Add("Quse_Type_Description", txtDesceiption.Text);
            data.Add("Id", lbxQuseNames.SelectedValue);
            return data;
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
        /// <summary>
        /// Checks run in this order: the name is not empty (whitespace passes), no stored entry
        /// already has this name, then the controller reports the save succeeded. A failure at any
        /// step only shows a Deny notification and leaves the typed text in place.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtQuseName.Text != "")
            {
                RegistrationControllers.AssetControllers.QuseTypeNameController DAO =new RegistrationControllers.AssetControllers.QuseTypeNameController();
                if (DAO.IsGivenDataUnique(txtQuseName.Text))
                {
                    if (DAO.SaveQuseTypeNameData(GetQuseTypeNameData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillQuseTypeNamesListBox();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተመዘገበም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "ይህ ስም/መለያ ኮድ አስቀደሞ ስለተሰጠ መመዝገብ አይቻልም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም! ስም ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// A list item must be selected first, because its value becomes the Id of the row to
        /// update. After that the same empty-name check as save applies.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lbxQuseNames.SelectedValue != "")
            {
                if (txtQuseName.Text != "")
                {
                    RegistrationControllers.AssetControllers.QuseTypeNameController DAO =new RegistrationControllers.AssetControllers.QuseTypeNameController();
                    // Update runs the same name uniqueness check as save, for a changed name only.
                    if (txtQuseName.Text == lbxQuseNames.SelectedItem.Text || DAO.IsGivenDataUnique(txtQuseName.Text))
                    {
                        if (DAO.UpdateQuseTypeNameData(GetQuseTypeNameData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillQuseTypeNamesListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // After a failed update the text boxes are emptied and the page goes
                            // back to save mode, but the list selection stays.
                            ClearComponenets();
                        }
                    }
                    else
                    {
                        RadNotification1.Text = "ይህ ስም/መለያ ኮድ አስቀደሞ ስለተሰጠ መመዝገብ አይቻልም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣  ስም ባዶ መሆን አይችልም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Reloads the chosen entry from the controller by its id rather than reading the list
        /// text, so the description also comes through. The code reads only the first row of the
        /// result. For example, an item with value "7" fetches id 7 and shows column 1 as the name
        /// and column 2 as the description.
        /// </summary>
        protected void lbxQuseNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.AssetControllers.QuseTypeNameController DAO = new ZENNORIA.RegistrationControllers.AssetControllers.QuseTypeNameController();
            System.Data.DataTable dt = DAO.LoadQuseTypeNameData(Convert.ToInt32(lbxQuseNames.SelectedValue));
            // A DBNull column gives an empty string through ToString, so a missing name or
            // description clears its box.
            if (dt.Rows[0].ItemArray[1].ToString() != "")
                txtQuseName.Text = dt.Rows[0].ItemArray[1].ToString();
            else
                txtQuseName.Text = string.Empty;
            if (dt.Rows[0].ItemArray[2].ToString() != "")
                txtDesceiption.Text = dt.Rows[0].ItemArray[2].ToString();
            else
                txtDesceiption.Text = string.Empty;
            // Once an entry is shown, only update is enabled, so editing it cannot save a second
            // copy by mistake.
            RenderUpdate();
        }
    }
}
