/*
 * Code-behind for a lookup page that maintains a list of entries, each with a name and a
 * description, through AkualaTemehrtDerejawochContrroller. On first load the form is put in save
 * mode and the list box is filled from the controller's table. Picking a list item loads that
 * record into the text boxes and switches to update mode. Save and Update check the name, test it
 * for uniqueness through the controller, send the dictionary built from the form and report the
 * outcome through RadNotification1. After a successful write the list is rebuilt and the form
 * cleared, which returns the buttons to save mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationController;

namespace ZENNORIA.LookUp
{
    public partial class AskualaTemhirt_Dereja : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. On postbacks the list box keeps its items and
            // selection through view state, and refilling it here would drop the selection before
            // the event handlers read it.
            if (!IsPostBack)
            {
                RenderSave();
                FillYeAskualaTemhrtDerejawochListBox();
            }

        }
        /// <summary>
        /// None of the three render methods enables both buttons. Save mode holds while no record
        /// is loaded and update mode after a list selection. Clearing or a successful write returns
        /// the page to save mode.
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
        /// Rebuilds the list from scratch. Column 0 of each row becomes the item value, the record
        /// id later parsed by Convert.ToInt32 and sent as Id, and column 1 becomes the visible
        /// text. An empty table leaves an empty list, and Items.Clear also drops the current
        /// selection.
        /// </summary>
        public void FillYeAskualaTemhrtDerejawochListBox()
        {
            AkualaTemehrtDerejawochContrroller my_AkualaTemehrtDerejawochContrroller = new AkualaTemehrtDerejawochContrroller();
            System.Data.DataTable my_AskualaTemhrtDerejawochData = my_AkualaTemehrtDerejawochContrroller.LoadAskualaTemhrtDerejawochData();
            lbxAskualaTemehrtDerejawoch.Items.Clear();
            for (int i = 0; i < my_AskualaTemhrtDerejawochData.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem my_ListItem = new System.Web.UI.WebControls.ListItem();
                my_ListItem.Value = my_AskualaTemhrtDerejawochData.Rows[i].ItemArray[0].ToString();
                my_ListItem.Text = my_AskualaTemhrtDerejawochData.Rows[i].ItemArray[1].ToString();
                lbxAskualaTemehrtDerejawoch.Items.Add(my_ListItem);

            }
        }
        /// <summary>
        /// Only the text boxes are emptied and the list box selection is left as it is. After the
        /// Clear button, a following Save therefore still sends the selected item's value under Id.
        /// </summary>
        protected void ClearComponenets()
        {
            txtAskualaTemhirtDerejaNam.Text = string.Empty;
            txtAskualaTemehrtDescription.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// The keys must match what the controller's save and update methods read. Id is the list
        /// box's SelectedValue, which is an empty string when nothing is selected, so a save from a
        /// fresh form sends an empty Id.
        /// </summary>
        private Dictionary<string, string> GetAskualaTemehrtDerjawochDataData()
        {
            Dictionary<string, string> my_Askuala_Temhrt_Dereja = new Dictionary<string, string>();
            my_Askuala_Temhrt_Dereja.Add("Askuala_Temhrt_Dereja_Name", txtAskualaTemhirtDerejaNam.Text);
            my_Askuala_Temhrt_Dereja.Add("Askuala_Temhrt_Dereja_Description", txtAskualaTemehrtDescription.Text);
            my_Askuala_Temhrt_Dereja.Add("Id", lbxAskualaTemehrtDerejawoch.SelectedValue);
            return my_Askuala_Temhrt_Dereja;
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only an exactly empty name is refused here; a name of spaces passes this check and
            // goes on to the uniqueness test.
            if (txtAskualaTemhirtDerejaNam.Text != "")
            {
                AkualaTemehrtDerejawochContrroller my_AkualaTemehrtDerejawochController = new AkualaTemehrtDerejawochContrroller();
                // Uniqueness is checked on the name alone before saving. A duplicate stops the
                // save with the Deny message and leaves the form filled so the user can correct
                // it.
                if (my_AkualaTemehrtDerejawochController.IsGivenDataUnique(txtAskualaTemhirtDerejaNam.Text))
                {
                    if (my_AkualaTemehrtDerejawochController.SaveAskualTemhirtDerejawochData(GetAskualaTemehrtDerjawochDataData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillYeAskualaTemhrtDerejawochListBox();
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
                RadNotification1.Text = "መረጃው አልተመዘገበም!  የትምህርት ደረጃ ስም  ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // SelectedValue is empty when no item is selected, so this guard makes sure an Id goes
            // to the controller. The name check and the uniqueness rule below follow it.
            if (lbxAskualaTemehrtDerejawoch.SelectedValue != "")
            {
                if (txtAskualaTemhirtDerejaNam.Text != "")
                {
                    AkualaTemehrtDerejawochContrroller my_AkualaTemehrtDerejawochController = new AkualaTemehrtDerejawochContrroller();
                    // The uniqueness check is skipped when the typed name is the selected record's
                    // own name, so only its description may be changed.
                    if (lbxAskualaTemehrtDerejawoch.SelectedItem.Text == txtAskualaTemhirtDerejaNam.Text || my_AkualaTemehrtDerejawochController.IsGivenDataUnique(txtAskualaTemhirtDerejaNam.Text))
                    {
                        if (my_AkualaTemehrtDerejawochController.UpdateAskualaTemhertDerejawochData(GetAskualaTemehrtDerjawochDataData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            // The list is rebuilt before clearing so that a renamed entry shows
                            // its new text; the rebuild also drops the selection.
                            FillYeAskualaTemhrtDerejawochListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // A failed update still clears the text boxes and returns the page to
                            // save mode, while the list keeps its selection.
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
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣  የትምህርት ደረጃ ባዶ መሆን አይችልም";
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

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
        protected void lbxAskualaTemehrtDerejawoch_SelectedIndexChanged(object sender, EventArgs e)
        {
            AkualaTemehrtDerejawochContrroller my_AkualaTemehrtDerejawochController = new AkualaTemehrtDerejawochContrroller();
            // Reloads the chosen record by its integer id rather than reusing the list text, so
            // the description is available too. Column 1 is the name and column 2 the description,
            // and an empty cell gives an empty box.
            System.Data.DataTable my_ResultTemhrtZegejawochData = my_AkualaTemehrtDerejawochController.LoadAskualaTemhertDerejawochData(Convert.ToInt32(lbxAskualaTemehrtDerejawoch.SelectedValue));
            if (my_ResultTemhrtZegejawochData.Rows[0].ItemArray[1].ToString() != "")
                txtAskualaTemhirtDerejaNam.Text = my_ResultTemhrtZegejawochData.Rows[0].ItemArray[1].ToString();
            else
                txtAskualaTemhirtDerejaNam.Text = string.Empty;

            if (my_ResultTemhrtZegejawochData.Rows[0].ItemArray[2].ToString() != "")
                txtAskualaTemehrtDescription.Text = my_ResultTemhrtZegejawochData.Rows[0].ItemArray[2].ToString();
            else
                txtAskualaTemehrtDescription.Text = string.Empty;
            RenderUpdate();
        }
        protected void txtAskualaTemhirtDerejaNam_TextChanged(object sender, EventArgs e)
        {

        }

    }
}
