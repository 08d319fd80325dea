/*
 * Manages a lookup list of names with descriptions through KifyaNamesController. A list box shows
 * the stored entries, and two text boxes hold the entry being added or edited. Picking an entry
 * loads it and switches the page to update mode. Saving or updating checks the name, writes
 * through the controller, reloads the list and returns the form to save mode, and each outcome is
 * reported through RadNotification1.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.LookUpControllers;
using System.Data;
using System.Web.UI.WebControls;
using ZENNORIA.Administrator;
using Telerik.Web.UI;
namespace ZENNORIA.LookUp
{
    public partial class KifyaTypeNames : BasePage
    {
        /// <summary>
        /// On the first request only, this sets save mode and fills the list; postbacks skip it so
        /// the list keeps the items and selection restored from view state, which the event
        /// handlers read.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSave();
                FillKifyaNamesListBox();
            }
        }
        /// <summary>
        /// Save mode is for entering a new name, so Update stays disabled until an entry is picked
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
        /// Column 0 of each row becomes the item value (the id later parsed as an integer) and
        /// column 1 its text. Clearing first keeps a reload after save or update from duplicating
        /// entries, and it also drops the current selection.
        /// </summary>
        public void FillKifyaNamesListBox()
        {
            KifyaNamesController conCTREControllerClass = new KifyaNamesController();
            DataTable dtKifyaNames = conCTREControllerClass.LoadKifyaNames();
            lbxKifyaNames.Items.Clear();
            for (int i = 0; i < dtKifyaNames.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = dtKifyaNames.Rows[i].ItemArray[0].ToString();
                item.Text = dtKifyaNames.Rows[i].ItemArray[1].ToString();
                lbxKifyaNames.Items.Add(item);
            }
        }
        /// <summary>
        /// Only the text boxes and the button mode are reset; the list box selection is left as it
        /// is.
        /// </summary>
        protected void ClearComponenets()
        {
            txtKifyaName.Text = String.Empty;
            txtDescription.Text = String.Empty;
            RenderSave();
        }

        /// <summary>
        /// The same dictionary serves both save and update; Id is the selected list value, which
        /// ListBox reports as an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> GetKifyaNameData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();

            data.Add("Kifya_Type__Name", txtKifyaName.Text);
            data.Add("Name_Description", txtDescription.Text);
            data.Add("Id", lbxKifyaNames.SelectedValue);

            return data;
        }
        /// <summary>
        /// An empty name is rejected first, then a name IsGivenDataUnique reports as taken; only a
        /// successful save clears the form and reloads the list, so failures leave the typed values
        /// for correction.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {

            if (txtKifyaName.Text != "")
            {
                KifyaNamesController kifyaNamesController = new KifyaNamesController();

                if (kifyaNamesController.IsGivenDataUnique(txtKifyaName.Text))
                {
                    if (kifyaNamesController.SaveKifyaNamesData(GetKifyaNameData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillKifyaNamesListBox();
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
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // The name check is skipped when the name equals the selected item's text, so changing
            // only the description of an entry is not rejected as a duplicate of itself.
            if (lbxKifyaNames.SelectedValue != "")
            {
                if (txtKifyaName.Text != "")
                {
                    KifyaNamesController kifyaNamesController = new KifyaNamesController();
                    // A changed name is checked for uniqueness here just as on save.
                    if (txtKifyaName.Text == lbxKifyaNames.SelectedItem.Text || kifyaNamesController.IsGivenDataUnique(txtKifyaName.Text))
                    {
                        if (kifyaNamesController.UpdateKifyaNameData(GetKifyaNameData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillKifyaNamesListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // A failed update also clears the inputs and returns to save mode, so
                            // the entry must be selected again before retrying.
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
        /// The entry is loaded by the selected value parsed as an integer, with column 1 going to
        /// the name box and column 2 to the description box. A database null turns into an empty
        /// string through ToString, so both branches leave the box empty in that case. Update mode
        /// is switched on even when no row comes back.
        /// </summary>
        protected void lbxKifyaNames_SelectedIndexChanged(object sender, EventArgs e)
        {
            KifyaNamesController KifyaNamesController = new KifyaNamesController();
            DataTable dtKifyaInformation =KifyaNamesController.LoadKifyaNamesInformation(Convert.ToInt32(lbxKifyaNames.SelectedValue));

            if (dtKifyaInformation.Rows.Count > 0)
            {
                if (dtKifyaInformation.Rows[0].ItemArray[1].ToString() != "")
                    txtKifyaName.Text = dtKifyaInformation.Rows[0].ItemArray[1].ToString();
                else
                    txtKifyaName.Text = String.Empty;
                if (dtKifyaInformation.Rows[0].ItemArray[2].ToString() != "")
                    txtDescription.Text = dtKifyaInformation.Rows[0].ItemArray[2].ToString();
                else
                    txtDescription.Text = String.Empty;
            }

            RenderUpdate();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
