/*
 * Maintains a lookup list of names with optional descriptions through one form, one list box and a
 * notification control, all backed by AgelglotShumetController. On first load the list is filled
 * from the controller, and Save is enabled. Picking a list item loads that row into the text boxes
 * and switches the form to update mode. Save and Update validate the name, write through the
 * controller, report the result with RadNotification1, then clear the form and refresh the list.
 * The shown code selects its mode only through RenderSave and RenderUpdate.
 */
using Telerik.Web.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.LookUpControllers;

namespace ZENNORIA.LookUp
{
    public partial class AgelglotShumetSimoch : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // List items and modes are set up only on the first request, and this handler does not
            // rebuild them on postbacks.
            if(!IsPostBack)
            {
                FillAgelgilotShumetListBox();
                RenderSave();
            }
        }

        /// <summary>
        /// Save mode, for entering a new record.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        /// <summary>
        /// Update mode, entered after a list item has been loaded into the form.
        /// </summary>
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
        /// Column 0 becomes the item value and is later used as the record Id, and column 1 becomes
        /// the displayed name. The list is cleared first, so refilling after a save or update does
        /// not duplicate entries.
        /// </summary>
        public void FillAgelgilotShumetListBox()
        {
            AgelglotShumetController agelglotShumetCont = new AgelglotShumetController();
            DataTable agelglotShumetTable = agelglotShumetCont.LoadAgelglotShumetData();
            lbxAgelglotShumetInformation.Items.Clear();

            for (int i = 0; i < agelglotShumetTable.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = agelglotShumetTable.Rows[i].ItemArray[0].ToString();
                item.Text = agelglotShumetTable.Rows[i].ItemArray[1].ToString();
                lbxAgelglotShumetInformation.Items.Add(item);
            }

        }
       
        /// <summary>
        /// Only the text boxes are reset, and the list box selection stays, so a later
        /// GetAgelglotShumetData call still reads the selected item's value as Id.
        /// </summary>
        protected void ClearComponenets()
        {
            txtAgelglotShumetSim.Text = string.Empty;
            txtAgelglotShumetDescription.Text = string.Empty;
            
            RenderSave();
        }

        /// <summary>
        /// The key names must be the ones the controller's save and update methods read. Id is the
        /// list box's SelectedValue, which is an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> GetAgelglotShumetData()
        {
            Dictionary<string, string> dataDictionay = new Dictionary<string, string>();
            dataDictionay.Add("Agelglot_Shumet_Name", txtAgelglotShumetSim.Text);
            dataDictionay.Add("Agelglot_shumet_Description", txtAgelglotShumetDescription.Text);
            dataDictionay.Add("Id", lbxAgelglotShumetInformation.SelectedValue);

            return dataDictionay;
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
          
            // Only the exact empty string is rejected, so a name made only of spaces passes this
            // check.
            if(txtAgelglotShumetSim.Text != "")
            {
                AgelglotShumetController agelglotShumetCont = new AgelglotShumetController();

                if (agelglotShumetCont.IsGivenDataUnique(txtAgelglotShumetSim.Text))
                {
                    if (agelglotShumetCont.SaveAgelgilotShumetData(GetAgelglotShumetData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();

                        // The list is refilled last so the new row shows up alongside the cleared
                        // form.
                        RenderSave();
                        ClearComponenets();
                        FillAgelgilotShumetListBox();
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

            }else
            {
                RadNotification1.Text = "መረጃው አልተመዘገበም!  ስም  ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Update needs a selected item, because its value is the Id sent to the controller.
            if(lbxAgelglotShumetInformation.SelectedValue != "")
            {
                if (txtAgelglotShumetSim.Text != "")
                {
                    AgelglotShumetController agelglotShumetCont = new AgelglotShumetController();

                    // The same uniqueness check as Save, for a changed name only.
                    if (txtAgelglotShumetSim.Text == lbxAgelglotShumetInformation.SelectedItem.Text || agelglotShumetCont.IsGivenDataUnique(txtAgelglotShumetSim.Text))
                    {
                        // For example, if the selected item shows "A" and the box still holds "A",
                        // the uniqueness lookup is skipped and the row is updated with its own
                        // name.
                        if (agelglotShumetCont.UpdateAgelgilotShumetData(GetAgelglotShumetData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();

                            FillAgelgilotShumetListBox();
                            ClearComponenets();                        
                            RenderSave(); 
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();

                            // After a failed update the inputs are cleared and the form goes back
                            // to save mode, so the user must reselect the item to retry.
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
            }else
            {
                RadNotification1.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void lbxAgelglotZerfoch_SelectedIndexChanged(object sender, EventArgs e)
        {
            AgelglotShumetController agelglotShumetCont = new AgelglotShumetController();
            // The selected value is parsed as an int, so it must be the numeric Id set by
            // FillAgelgilotShumetListBox. The code reads the first returned row with column 1 as
            // the name and column 2 as the description.
            DataTable agelglotShumetTable = agelglotShumetCont.LoadAgelglotShumetData(Convert.ToInt32(lbxAgelglotShumetInformation.SelectedValue));

            if (agelglotShumetTable.Rows[0].ItemArray[1].ToString() != "")
                txtAgelglotShumetSim.Text = agelglotShumetTable.Rows[0].ItemArray[1].ToString();
            else
                txtAgelglotShumetSim.Text = string.Empty;

            if (agelglotShumetTable.Rows[0].ItemArray[2].ToString() != "")
                txtAgelglotShumetDescription.Text = agelglotShumetTable.Rows[0].ItemArray[2].ToString();
            else
                txtAgelglotShumetDescription.Text = string.Empty;

            RenderUpdate();
        }
    }
}
