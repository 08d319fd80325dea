/*
 * Maintains a lookup list of names and descriptions through MetedaderiaController; unlike the
 * Maereg page, it has no type field. On first load Page_Load fills lbxMetedadryafoch with column 1
 * text keyed by the column 0 id. Selecting an item loads its name and description and enables
 * Update. Save and Update need a non-empty name that IsGivenDataUnique accepts. Update also needs
 * a selection and allows the record's unchanged name. The dictionary from GetMetedaderiaData then
 * goes to the controller, and after a successful write the form is cleared, Save mode restored and
 * the list reloaded.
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
    public class Metedaderia : ZENNORIA.Administrator.BasePage
    {
        protected System.Web.UI.WebControls.Panel pnlMetedaderia;
        protected System.Web.UI.WebControls.Label ለበለ;
        protected System.Web.UI.WebControls.TextBox txtMetedaderya;
        protected System.Web.UI.WebControls.Label lblKehinetDescription;
        protected System.Web.UI.WebControls.TextBox txtMetedaderyaDescription;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSave;
        protected System.Web.UI.WebControls.Button btnUpdate;
        protected System.Web.UI.WebControls.ListBox lbxMetedadryafoch;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            
            // Runs only on the first request, so postbacks keep what the user selected or typed.
            if (!IsPostBack)
            {

                RenderSave();
                FillMetedaderiaListBox();        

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
        /// the column 0 id, which the selection handler parses. Text is the column 1 name, which
        /// btnUpdate_Click compares with txtMetedaderya.
        /// </summary>
        public void FillMetedaderiaListBox()
        {
            MetedaderiaController MC = new MetedaderiaController();
            DataTable dt = MC.LoadMetedaderiaData();

            lbxMetedadryafoch.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                item.Text = dt.Rows[i].ItemArray[1].ToString();
                lbxMetedadryafoch.Items.Add(item);

            }
        }
        /// <summary>
        /// Resets only the two text boxes and the mode. The list selection stays, so
        /// GetMetedaderiaData still sends its Id.
        /// </summary>
        protected void ClearComponenets()
        {
            txtMetedaderya.Text = string.Empty;
            txtMetedaderyaDescription.Text = string.Empty;
            RenderSave();

        }
        /// <summary>
        /// The keys are the names passed to SaveMetedaderiaData and UpdateMetedaderiaData. Id is an
        /// empty string when no list item is selected.
        /// </summary>
        private Dictionary<string, string> GetMetedaderiaData()
        {
            Dictionary<string, string> MetedaderyaData = new Dictionary<string, string>();
            MetedaderyaData.Add("Metedaderia_Name", txtMetedaderya.Text);
            MetedaderyaData.Add("Metedaderia_Description", txtMetedaderyaDescription.Text);
            MetedaderyaData.Add("Id", lbxMetedadryafoch.SelectedValue);
            return MetedaderyaData;

        }
        /// <summary>
        /// Checks run in order: the name is non-empty, IsGivenDataUnique accepts it, then the save
        /// runs. A success clears the inputs and reloads the list; a failure keeps the input.
        /// </summary>
        protected void btnSave_Click(object sender, EventArgs e)
        {
            if (txtMetedaderya.Text != "")
            {
                
                MetedaderiaController MC = new MetedaderiaController();
                if (MC.IsGivenDataUnique(txtMetedaderya.Text))
                {
                    if (MC.SaveMetedaderiaData(GetMetedaderiaData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል" ;
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillMetedaderiaListBox();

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
        /// Requires a list selection and a non-empty name before the uniqueness rule is applied.
        /// Each failed check shows its own message.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (lbxMetedadryafoch.SelectedValue != "")
            {
                if (txtMetedaderya.Text != "") 
                {

                    MetedaderiaController MC = new MetedaderiaController();
                    // An unchanged name, equal to the selected item's text, skips the uniqueness
                    // query. For example, renaming "X" to "X" is allowed, while renaming it to
                    // another name must pass IsGivenDataUnique.
                    if (txtMetedaderya.Text == lbxMetedadryafoch.SelectedItem.Text || MC.IsGivenDataUnique(txtMetedaderya.Text))
                    {
                        if (MC.UpdateMetedaderiaData(GetMetedaderiaData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillMetedaderiaListBox();
                            ClearComponenets();
                            RenderSave();

                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // When the update fails, the text boxes are cleared and Save mode is
                            // restored; the save path keeps the input instead.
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
        /// Parses the selected value as an int and reads row 0 directly, so it relies on a row
        /// existing for that id. Column 1 is the name and column 2 the description. Empty values
        /// leave the boxes empty, and Update mode is turned on either way.
        /// </summary>
        protected void lbxMetedadryafoch_SelectedIndexChanged(object sender, EventArgs e)
        {
            MetedaderiaController MC = new MetedaderiaController();
            DataTable dt = MC.LoadMetedaderiaData(Convert.ToInt32(lbxMetedadryafoch.SelectedValue));

            if (dt.Rows[0].ItemArray[1].ToString() != "")
            {
                txtMetedaderya.Text = dt.Rows[0].ItemArray[1].ToString();

            }
            else
            {
                txtMetedaderya.Text = string.Empty;
            }

            if (dt.Rows[0].ItemArray[2].ToString() != "")
            {
                txtMetedaderyaDescription.Text = dt.Rows[0].ItemArray[2].ToString();

            }
            else
            {
                txtMetedaderyaDescription.Text = string.Empty;
            }
           
            RenderUpdate();

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }
    }
}
