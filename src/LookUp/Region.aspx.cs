/*
 * Back end of a region lookup page: a list box shows stored regions, text boxes hold one region's
 * fields, and the Save and Update buttons switch between add and edit modes. Selecting a list
 * entry loads that region into the text boxes and switches to edit mode. Saving or updating checks
 * the name, checks the name and code for uniqueness through RegionController, writes the data,
 * then reloads the list and clears the form back to add mode. Each outcome is reported through
 * RadNotification1 with an Ok or Deny icon.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENNORIA.Administrator;
using ZENNORIA.Registration;
using Telerik.Web.UI;
using System.Collections.Generic;


namespace ZENNORIA.LookUp
{
    public partial class Region : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request sets add mode and fills the list; refilling on postbacks
            // would clear the items and their selection before the click and selection handlers
            // run.
            if (!IsPostBack)
            {
                RenderSave();
                FillRegionListBox();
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
        /// Column 0 of each row becomes the item value (the id later read by the selection and
        /// update handlers) and column 1 the displayed text; clearing first keeps a refill after
        /// save or update from duplicating entries, and it also drops any current selection.
        /// </summary>
        private void FillRegionListBox()
        {
            RegionController rgCont = new RegionController();
            DataTable RegionData = rgCont.loadRegonDdata();
            this.lbxRegion.Items.Clear();
            for (int i = 0; i < RegionData.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = RegionData.Rows[i].ItemArray[0].ToString();
                item.Text = RegionData.Rows[i].ItemArray[1].ToString();
                lbxRegion.Items.Add(item);
            }
        }

        /// <summary>
        /// Builds the key/value set passed to both SaveRegion and UpdateRegionData; Id is the list
        /// selection, which is an empty string when nothing is selected, as is the case after a
        /// refill.
        /// </summary>
        private Dictionary<string, string> GetRegionData()
        {
            Dictionary<string, string> rgnDictionary = new Dictionary<string, string>();
            rgnDictionary.Add("Region_Name", txtRegionName.Text);
            rgnDictionary.Add("Region_Code", txtRegionCode.Text);
            rgnDictionary.Add("Region_City", txtRegionCity.Text);
            rgnDictionary.Add("Region_Location", txtRegionLocation.Text);
            rgnDictionary.Add("Region_Description", txtRegionDescription.Text);
            rgnDictionary.Add("Id", lbxRegion.SelectedValue);
            return rgnDictionary;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Only the name is required; an empty code, city, location or description is passed on
            // as an empty string.
            if (txtRegionName.Text != "")
            {
                RegionController rgCont = new RegionController(); ;
                if (rgCont.IsGivenRegionUnique(txtRegionName.Text, txtRegionCode.Text))
                {
                    // On success the list is reloaded to include the new region and the form is
                    // reset; on failure the entered text stays so it can be resubmitted.
                    if (rgCont.SaveRegion(GetRegionData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillRegionListBox();
                        RenderSave();
                        ClearComponenets();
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
                RadNotification1.Text = "መረጃው አልተመዘገበም፣ ስም ባዶ መሆን አይችልም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Empties the five text boxes and returns to add mode; it does not change the list
        /// selection.
        /// </summary>
        protected void ClearComponenets()
        {
            txtRegionDescription.Text = string.Empty;
            txtRegionLocation.Text = string.Empty;
            txtRegionName.Text = string.Empty;
            txtRegionCode.Text = string.Empty;
            txtRegionCity.Text = string.Empty;
            RenderSave();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }

        protected void lbxRegion_SelectedIndexChanged1(object sender, EventArgs e)
        {
            RegionController rgCont = new RegionController();
            // Convert.ToInt32 needs the selected value to be numeric, and Rows[0] needs the lookup
            // to return at least one row; columns 1 to 5 map in order to name, code, city,
            // location and description.
            DataTable rgData = rgCont.loadRegionData(Convert.ToInt32(lbxRegion.SelectedValue));
            if (rgData.Rows[0].ItemArray[1].ToString() != "")
                this.txtRegionName.Text = rgData.Rows[0].ItemArray[1].ToString();
            else
                this.txtRegionName.Text = string.Empty;
            if (rgData.Rows[0].ItemArray[2].ToString() != "")
                this.txtRegionCode.Text = rgData.Rows[0].ItemArray[2].ToString();
            else
                this.txtRegionCode.Text = string.Empty;
            if (rgData.Rows[0].ItemArray[3].ToString() != "")
                txtRegionCity.Text = rgData.Rows[0].ItemArray[3].ToString();
            else
                txtRegionCity.Text = string.Empty;
            if (rgData.Rows[0].ItemArray[4].ToString() != "")
                txtRegionLocation.Text = rgData.Rows[0].ItemArray[4].ToString();
            else
                txtRegionLocation.Text = string.Empty;
            if (rgData.Rows[0].ItemArray[5].ToString() != "")
                txtRegionDescription.Text = rgData.Rows[0].ItemArray[5].ToString();
            else
                txtRegionDescription.Text = string.Empty;

            // Enabling only Update means a region loaded for editing is written through the update
            // path, which carries the selected Id.
            RenderUpdate();
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Checks run in this order: a region must be selected, the name must be non-empty,
            // then the name and code must be unchanged or unique.
            if (lbxRegion.SelectedValue != "")
            {
                if (txtRegionName.Text != "")
                {
                    RegionController rgCont = new RegionController();
                    // Updates pass through the same name and code uniqueness check as saves,
                    // unless the name and code are the ones the selected region already has.
                    DataTable currentData = rgCont.loadRegionData(Convert.ToInt32(lbxRegion.SelectedValue));
                    // Both comparisons are exact, case-sensitive string matches. If the region
                    // holds name A and code 7 and only the city is edited, the flag is true and
                    // IsGivenRegionUnique is never called. If the code is changed to 8, the pair
                    // goes through the uniqueness check.
                    bool sameNameAndCode = currentData.Rows.Count > 0
                        && currentData.Rows[0].ItemArray[1].ToString() == txtRegionName.Text
                        && currentData.Rows[0].ItemArray[2].ToString() == txtRegionCode.Text;
                    if (sameNameAndCode || rgCont.IsGivenRegionUnique(txtRegionName.Text, txtRegionCode.Text))
                    {
                        if (rgCont.UpdateRegionData(GetRegionData()))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillRegionListBox();
                            ClearComponenets();
                        }
                        else
                        {
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                            // Unlike a failed save, a failed update clears the form, which returns
                            // the page to add mode.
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
                    RadNotification1.Text = "መረጃው አልተሻሻለም፣ ስም ባዶ መሆን አይችልም";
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
        protected void txtRegionDescription_TextChanged(object sender, EventArgs e)
        { }
    }
}
