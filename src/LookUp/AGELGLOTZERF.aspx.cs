/*
 * Runs a maintenance page for simple name and description records. On the first load, the list box
 * is filled from AgelglotZerfController and the form starts in save mode. Picking a list item
 * loads that record into the two text boxes and switches to update mode. Save and Update each
 * check the name, test uniqueness through the controller, pass the dictionary from
 * GetAgelglotZerfData, and report the result in RadNotification1. On success they clear the form
 * and reload the list. Button enabled states are set only inside the three Render methods.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationController;
using Telerik.Web.UI;

namespace ZENNORIA.LookUp
{
    public partial class AgelglotZerf : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. Refilling the list on a postback would clear
            // its items, and with them the selection that the update and selection handlers read.
            if (!IsPostBack)
            {
                RenderSave();
                FillAgelgilotZerfListBox();
            }
        }

        /// <summary>
        /// Save mode: a new record can be saved, and Update stays disabled until an item is picked
        /// from the list.
        /// </summary>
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
        /// Column 0 of each row becomes the item value, which is the id used by the selection
        /// handler and by "Id" on update. Column 1 becomes the shown text, which is compared with
        /// the typed name on update. Clearing first stops reloads from duplicating items, and it
        /// also drops any current selection.
        /// </summary>
        public void FillAgelgilotZerfListBox()
        {
            AgelglotZerfController agelgilotZerfController = new AgelglotZerfController();
            DataTable agelgilotZerfData = agelgilotZerfController.LoadAgelglotZerfData();
            lbxAgelglotZerfoch.Items.Clear();
            for (int i = 0; i < agelgilotZerfData.Rows.Count; i++)
            {
                ListItem newlistItem = new ListItem();
                newlistItem.Value = agelgilotZerfData.Rows[i].ItemArray[0].ToString();
                newlistItem.Text = agelgilotZerfData.Rows[i].ItemArray[1].ToString();
                lbxAgelglotZerfoch.Items.Add(newlistItem);
            }
        }

        /// <summary>
        /// Both text boxes are emptied and the page returns to save mode, but the list box
        /// selection is left as it is.
        /// </summary>
        protected void ClearComponenets()
        {
            txtAgelglotZeref.Text = string.Empty;
            txtAgelglotZerfDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// The form is packed into the keyed dictionary that the controller's save and update calls
        /// take. "Id" is the list box's selected value, so on a save with nothing selected it is an
        /// empty string.
        /// </summary>
        private Dictionary<string, string> GetAgelglotZerfData()
        {
            Dictionary<string, string> agelgilotZerfInputDictionary = new Dictionary<string, string>();
            agelgilotZerfInputDictionary.Add("Agelglot_Zerf_Name", txtAgelglotZeref.Text);
            agelgilotZerfInputDictionary.Add("Agelglot_Zerf_Description", txtAgelglotZerfDescription.Text);
            agelgilotZerfInputDictionary.Add("Id", lbxAgelglotZerfoch.SelectedValue);
            return agelgilotZerfInputDictionary;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // An empty name is rejected before any database call. A name made only of spaces is
            // not empty, so it passes.
            if (txtAgelglotZeref.Text != "")
            {
                AgelglotZerfController agelgilotZerfController = new AgelglotZerfController();
                // The name must not exist yet; the same check runs on update for a changed name.
                if (agelgilotZerfController.IsGivenDataUnique(txtAgelglotZeref.Text))
                {
                    if (agelgilotZerfController.SaveAgelgilotzerfData(GetAgelglotZerfData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                       
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // On success the form resets and the list reloads, so the new record
                        // appears in it.
                        RenderSave();
                        ClearComponenets();
                        FillAgelgilotZerfListBox();
                    }
                    else
                    {
                        // After a failed save the typed values stay in the form for another try.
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
                RadNotification1.Text = "መረጃው አልተመዘገበም!  ስም  ባዶ መሆን አይችልም";
              
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An update needs a selected item, because that item's value becomes the "Id" the
            // controller updates.
            if (lbxAgelglotZerfoch.SelectedValue != "")
            {
                if(txtAgelglotZeref.Text!="")
                {
                    AgelglotZerfController agelgilotZerfController = new AgelglotZerfController();
                    // If the name still equals the selected item's text, the uniqueness check is
                    // skipped; otherwise the record's own existing name would be refused. Example:
                    // editing only the description of item "A" leaves the name "A", which matches,
                    // so the update runs directly.
                    if (txtAgelglotZeref.Text == lbxAgelglotZerfoch.SelectedItem.Text || agelgilotZerfController.IsGivenDataUnique(txtAgelglotZeref.Text))
                    {
                        if (agelgilotZerfController.UpdateAgelgilotZerfData(GetAgelglotZerfData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                           
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            // The list reloads before the form is cleared, so it shows the changed
                            // name. The refill also drops the selection.
                            FillAgelgilotZerfListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                          
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // Unlike a failed save, a failed update clears the form and goes back
                            // to save mode.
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
        /// Only row 0 of the lookup by integer id is read, so that lookup must return at least one
        /// row. A database null turns into an empty string, so both branches of each test below set
        /// the same text.
        /// </summary>
        protected void lbxAgelglotZerfoch_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelglotZerfController agelgilotZerfController = new AgelglotZerfController();
            DataTable agelgilotZerfData = agelgilotZerfController.LoadAgelglotZerfData(Convert.ToInt32(lbxAgelglotZerfoch.SelectedValue));
            if (agelgilotZerfData.Rows[0].ItemArray[1].ToString() != "")
                txtAgelglotZeref.Text = agelgilotZerfData.Rows[0].ItemArray[1].ToString();
            else
                txtAgelglotZeref.Text = string.Empty;
            if (agelgilotZerfData.Rows[0].ItemArray[2].ToString() != "")
                txtAgelglotZerfDescription.Text = agelgilotZerfData.Rows[0].ItemArray[2].ToString();
            else
                txtAgelglotZerfDescription.Text = string.Empty;
            // Update mode makes the next submit edit this record rather than add a new one.
            RenderUpdate();
        }

        protected void txtAgelglotZerfDescription_TextChanged(object sender, EventArgs e)
        {

        }
        protected void txtAgelglotZeref_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
