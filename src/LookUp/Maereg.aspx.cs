/*
 * Maintains a lookup list through MaeregController. The list box shows each row's column 2 text,
 * keyed by its column 0 id. Selecting an item loads its type, name and description into the form
 * and switches to Update mode. Save and Update both need a non-empty name that IsGivenDataUnique
 * accepts before GetMaeregData's dictionary is sent to the controller. Update also needs a list
 * selection, and it skips the uniqueness check when the name is unchanged. A successful write
 * clears the text boxes, returns to Save mode and reloads the list, and RadNotification1 reports
 * each result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI.WebControls;
using Telerik.Web.UI;
using ZENNORIA.RegistrationController;

namespace ZENNORIA.LookUp
{
    public class Maereg : ZENNORIA.Administrator.BasePage
    {
        protected System.Web.UI.WebControls.Panel Panel1;
        protected System.Web.UI.WebControls.Panel pnlMeareg;
        protected System.Web.UI.WebControls.Label ለበለ0;
        protected Telerik.Web.UI.RadComboBox cbxMearegType;
        protected System.Web.UI.WebControls.Label ለበለ;
        protected System.Web.UI.WebControls.TextBox txtMeareg;
        protected System.Web.UI.WebControls.Label lblKehinetDescription;
        protected System.Web.UI.WebControls.TextBox txtMearegDescription;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxMeareg;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Runs only on the first request, so later postbacks keep the user's selection and
            // typed text.
            if (!IsPostBack)
            {

                RenderSave();
                FillMaeregListBox();        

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
        /// The list is cleared before items are added, so an empty table leaves it empty. Value is
        /// column 0, the id parsed by the selection handler. Text is column 2, the name that
        /// btnUpdate_Click compares with txtMeareg.
        /// </summary>
        public void FillMaeregListBox()
        {
            MaeregController MC = new MaeregController();
            DataTable dt = MC.LoadMaeregData();

            lbxMeareg.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                item.Text = dt.Rows[i].ItemArray[2].ToString();
                lbxMeareg.Items.Add(item);

            }
        }
        /// <summary>
        /// Resets only the two text boxes and the mode. The type combo and the list selection are
        /// kept, so GetMaeregData still carries their current values.
        /// </summary>
        protected void ClearComponenets()
        {
            txtMeareg.Text = string.Empty;
            txtMearegDescription.Text = string.Empty;
            RenderSave();

        }
        /// <summary>
        /// The keys are the field names passed to SaveMaeregData and UpdateMaeregData. Id is the
        /// list's selected value, or an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> GetMaeregData()
        {
            Dictionary<string, string> MearegData = new Dictionary<string, string>();
            MearegData.Add("Maereg_Type", cbxMearegType.SelectedValue);
            MearegData.Add("Maereg_Name", txtMeareg.Text);
            MearegData.Add("Maereg_Description", txtMearegDescription.Text);
            MearegData.Add("Id", lbxMeareg.SelectedValue);
            return MearegData;

        }
        /// <summary>
        /// Checks run in order: a name is present, IsGivenDataUnique accepts it, then the save
        /// itself runs. Each failure shows its own message. A type is not required here, so an
        /// unselected combo sends an empty Maereg_Type.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtMeareg.Text != "")
            {
                
                MaeregController MC = new MaeregController();
                if (MC.IsGivenDataUnique(txtMeareg.Text))
                {
                    if (MC.SaveMaeregData(GetMaeregData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል" ;
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillMaeregListBox();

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
        /// Checks run in order: a list item is selected, the name is not empty, then the name is
        /// either unchanged or unique. Each failure has its own message.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lbxMeareg.SelectedValue != "")
            {
                if (txtMeareg.Text != "") 
                {

                    MaeregController MC = new MaeregController();
                    // Comparing against the selected item's text lets a record keep its own name.
                    // Saving "A" back as "A" skips the uniqueness query, while any other name must
                    // pass IsGivenDataUnique.
                    if (txtMeareg.Text == lbxMeareg.SelectedItem.Text || MC.IsGivenDataUnique(txtMeareg.Text))
                    {
                        if (MC.UpdateMaeregData(GetMaeregData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillMaeregListBox();
                            ClearComponenets();
                            RenderSave();

                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // A failed update clears the text boxes and returns to Save mode. A
                            // failed save, by contrast, keeps the input.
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
        /// Reads row 0 directly, so it relies on LoadMaeregData returning a row for the selected
        /// id. The columns are 1 type value, 2 name and 3 description. An empty type clears the
        /// combo selection instead of selecting an empty value.
        /// </summary>
        protected void lbxMeareg_SelectedIndexChanged(object sender, EventArgs e)
        {
            MaeregController MC = new MaeregController();
            DataTable dt = MC.LoadMaeregData(Convert.ToInt32(lbxMeareg.SelectedValue));

            if (dt.Rows[0].ItemArray[1].ToString() != "")
            {
                cbxMearegType.SelectedValue = dt.Rows[0].ItemArray[1].ToString();

            }
            else
            {
                cbxMearegType.ClearSelection();
            }

            if (dt.Rows[0].ItemArray[2].ToString() != "")
            {
                txtMeareg.Text = dt.Rows[0].ItemArray[2].ToString();

            }
            else
            {
                txtMeareg.Text = string.Empty;
            }
            if (dt.Rows[0].ItemArray[3].ToString() != "")
            {
                txtMearegDescription.Text = dt.Rows[0].ItemArray[3].ToString();

            }
            else
            {
                txtMearegDescription.Text = string.Empty;
            }
            RenderUpdate();

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
