/*
 * Maintains a lookup list on a web page. On first load, a list box is filled with id and name
 * pairs from a controller. Selecting an item loads its name and description into two text boxes.
 * Save and Update send the text box values and the selected id back to the controller. RenderSave
 * and RenderUpdate switch which of the two buttons is enabled: Save for a new entry, Update after
 * a selection. Every outcome is reported through RadNotification1 with an Ok or Deny icon, and
 * each handler creates its own controller.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Administrator;


namespace ZENNORIA.LookUp.Administrations
{
    public partial class AgelglotMedib : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // This runs only on the first request. Refilling on a postback would clear the items,
            // and with them the posted selection, before SelectedIndexChanged or Update read it.
            if (!IsPostBack)
            {
                RenderSave();
                FillAgelgilotMedibListBox();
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
        /// Column 0 of each row becomes the item value (the id) and column 1 the shown text.
        /// Clearing first keeps the refills after a save or update from adding the same items
        /// twice. An empty table leaves the list empty.
        /// </summary>
        public void FillAgelgilotMedibListBox()
        {
            ZENNORIA.LookUpControllers.AgelelglotMedibController AMC = new ZENNORIA.LookUpControllers.AgelelglotMedibController();
            System.Data.DataTable dt = AMC.LoadAgelglotMedibData();
            lbxAgelgloMediboch.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem li = new ListItem();
                li.Value = dt.Rows[i].ItemArray[0].ToString();
                li.Text = dt.Rows[i].ItemArray[1].ToString();
                lbxAgelgloMediboch.Items.Add(li);
            }
        }

        /// <summary>
        /// Besides emptying both text boxes, this returns the buttons to new-entry mode, with Save
        /// on and Update off.
        /// </summary>
        protected void ClearComponenets()
        {
            txtAgelglotMedib.Text = string.Empty;
            txtAgelglotMedibDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// These keys are what the controller's save and update methods receive. Id comes from the
        /// list box, so it is an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> GetAgelglotMedibData()
        {
            Dictionary<string, string> json = new Dictionary<string, string>();
            json.Add("Agelglot_Medib_Name", txtAgelglotMedib.Text);
            json.Add("Agelglot_Medib_Description", txtAgelglotMedibDescription.Text);
            json.Add("Id", lbxAgelgloMediboch.SelectedValue);
            return json;
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The checks run in order: a non-empty name, then uniqueness through the controller,
            // then the save itself. Each failure shows its own Deny message and leaves the entered
            // text in place.
            if (txtAgelglotMedib.Text != "" )
            {
                ZENNORIA.LookUpControllers.AgelelglotMedibController AMC = new ZENNORIA.LookUpControllers.AgelelglotMedibController();
                if (AMC.IsGivenDataUnique(txtAgelglotMedib.Text))
                {
                    if (AMC.SaveAgelgilotMedibData(GetAgelglotMedibData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillAgelgilotMedibListBox();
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
                RadNotification1.Text = "መረጃው አልተመዘገበም!  ስም  ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An item must be selected, because the Id handed to the controller is read from the
            // list box.
            if (lbxAgelgloMediboch.SelectedValue != "")
            {
                if (txtAgelglotMedib.Text != "")
                {
                    ZENNORIA.LookUpControllers.AgelelglotMedibController AMC = new ZENNORIA.LookUpControllers.AgelelglotMedibController();
                    // If the name equals the selected item's text, the uniqueness check is
                    // skipped, since the record's own name would otherwise count as taken. For
                    // example, editing only the description passes here.
                    if (txtAgelglotMedib.Text == lbxAgelgloMediboch.SelectedItem.Text || AMC.IsGivenDataUnique(txtAgelglotMedib.Text))
                    {
                        if (AMC.UpdateAgelgilotMedibData(GetAgelglotMedibData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillAgelgilotMedibListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // After a failed update the fields are cleared and Save mode returns,
                            // so the item has to be selected again.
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

        protected void lbxAgelgloMediboch_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.LookUpControllers.AgelelglotMedibController AMC = new ZENNORIA.LookUpControllers.AgelelglotMedibController();
            // The selected value is parsed as an int to load one record. In its first row, column
            // 1 is the name and column 2 the description.
            System.Data.DataTable dt = AMC.LoadAgelglotMedibData(Convert.ToInt32(lbxAgelgloMediboch.SelectedValue));
            if (dt.Rows[0].ItemArray[1].ToString() != "")
                txtAgelglotMedib.Text = dt.Rows[0].ItemArray[1].ToString();
            else
                txtAgelglotMedib.Text = string.Empty;

            if (dt.Rows[0].ItemArray[2].ToString() != "")
                txtAgelglotMedibDescription.Text = dt.Rows[0].ItemArray[2].ToString();
            else
                txtAgelglotMedibDescription.Text = string.Empty;
            // Update stays the only enabled button until a clear, save or successful update calls
            // RenderSave again.
            RenderUpdate();
        }
    }
}
