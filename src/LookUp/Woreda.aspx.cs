/*
 * Backs a page that adds and edits woreda records, each tied to a region and a zone. On first load
 * it enables only Save and fills the woreda list box and the region combo. Zones are loaded only
 * after a region is chosen, through FillZoneFromSelectedRegion. Picking a woreda in the list loads
 * its stored row into the form and switches to Update mode, while Clear or a successful save or
 * update empties the form and returns to Save mode. Save and update both send the dictionary built
 * by GetWoredaData to WoredaController and report the outcome through RadNotification1.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationController;
using System.Data;
using ZENNORIA.Registration;
using ZENNORIA.RegistrationCOntroller;
using Telerik.Web.UI;
namespace ZENNORIA.LookUp
{
    public partial class Woreda : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The list and combo are filled only on the first request, so on later postbacks the
            // items and the user's selections come back from view state instead of being rebuilt.
            if (!IsPostBack)
            {
                RenderSave();
                FillWoredaListBox();
                addRegionListItems();

            }



        }
        /// <summary>
        /// Save mode lets a new woreda be saved and keeps Update off until a woreda is picked from
        /// the list.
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
        /// Rebuilds the woreda list from loadWoredaData, with column 0 as the item value and column
        /// 1 as the shown text. The value is the id that GetWoredaData and the selection handler
        /// read later. Clearing first keeps repeated calls from duplicating entries, and it also
        /// drops any current selection.
        /// </summary>
        public void FillWoredaListBox()
        {
            WoredaController controller = new WoredaController();
            DataTable data = controller.loadWoredaData();
            lbxWoreda.Items.Clear();

            for (int i = 0; i < data.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = data.Rows[i].ItemArray[0].ToString();
                item.Text = data.Rows[i].ItemArray[1].ToString();
                lbxWoreda.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills the region combo with column 0 as value and column 1 as text, and leaves it empty
        /// when no rows come back. The values must parse as integers, because the region change
        /// handler passes them to Convert.ToInt32.
        /// </summary>
        public void addRegionListItems()
        {
            RegionController controller = new RegionController();
            DataTable data = controller.loadRegonDdata();
            cbxWoredaRegion.Items.Clear();
            if (data.Rows.Count > 0)
            {

                for (int i = 0; i < data.Rows.Count; i++)
                {


                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = data.Rows[i].ItemArray[1].ToString();
                    item.Value = data.Rows[i].ItemArray[0].ToString();
                    cbxWoredaRegion.Items.Add(item);


                }
            }
        }
        /// <summary>
        /// Replaces the zone items with the zones returned for regionId, using the same value and
        /// text columns as the region combo. Clearing first also drops any previously selected
        /// zone.
        /// </summary>
        public void FillZoneFromSelectedRegion(int regionId)
        {
            ZoneController controller = new ZoneController();
            DataTable data = controller.loadZoneRegionData(regionId);
            cbxWoredaZone.Items.Clear();
            for (int i = 0; i < data.Rows.Count; i++)
            {
                RadComboBoxItem item = new RadComboBoxItem();
                item.Value = data.Rows[i].ItemArray[0].ToString();
                item.Text = data.Rows[i].ItemArray[1].ToString();
                cbxWoredaZone.Items.Add(item);
            }
        }

        /// <summary>
        /// Empties the text fields and the zone items, then returns to Save mode. The region
        /// selection and the list box selection are kept, so the Id that GetWoredaData reads can
        /// still be the woreda picked earlier.
        /// </summary>
        protected void ClearComponenets()
        {
            txtLocation.Text = string.Empty;
            txtWoredaDescription.Text = string.Empty;
            txtWoredaName.Text = string.Empty;
            txtWoredaTown.Text = string.Empty;
            cbxWoredaZone.Items.Clear();
            RenderSave();
        }


        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Town, location and description are optional, but name, region and zone must be set,
            // otherwise the plain Deny notice is shown and nothing is sent.
            if (txtWoredaName.Text != "" && cbxWoredaRegion.SelectedValue != "" && cbxWoredaZone.SelectedValue != "")
            {
                WoredaController controller = new WoredaController();
                // The ! applies to the call before the comparison, so the save goes ahead only
                // when IsGivenDataUnique returns false for this name and zone id. A true result
                // shows the Deny notice instead.
                if (!controller.IsGivenDataUnique(txtWoredaName.Text, cbxWoredaZone.SelectedValue) == true)
                {
                    if (controller.SaveWoredaData(GetWoredaData()) == true)
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // The form is cleared and the list then refilled, so the new woreda
                        // appears in the list with nothing selected.
                        RenderSave();
                        ClearComponenets();
                        FillWoredaListBox();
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
                RadNotification1.Text = "Can not be empty";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();


            }


        }

        /// <summary>
        /// Choosing a region reloads its zones. Any zone chosen before is dropped by the refill.
        /// </summary>
        protected void cbxWoredaRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillZoneFromSelectedRegion(Convert.ToInt32(cbxWoredaRegion.SelectedValue));
        }
        /// <summary>
        /// Builds the key/value set that both SaveWoredaData and UpdateWorerdaData receive, and the
        /// controller reads these key names. Region and zone hold the combo values, which are ids.
        /// Id is the list box selection, which is an empty string when nothing is picked.
        /// </summary>
        public Dictionary<String, String> GetWoredaData()
        {
            Dictionary<String, String> data = new Dictionary<String, String>();
            data.Add("Woreda_Name", txtWoredaName.Text);
            data.Add("Woreda_Region", cbxWoredaRegion.SelectedValue);
            data.Add("Woreda_Zone", cbxWoredaZone.SelectedValue);
            data.Add("Woreda_Town", txtWoredaTown.Text);
            data.Add("Woreda_Location", txtLocation.Text);
            data.Add("Woreda_Description", txtWoredaDescription.Text);
            data.Add("Id", lbxWoreda.SelectedValue);
            return data;
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An update needs a woreda picked in the list, because its value becomes the Id of the
            // record to change.
            if (lbxWoreda.SelectedValue != "")
            {
                // Region and zone must both be chosen, as in btnSave_Click.
                if (txtWoredaName.Text != "" && cbxWoredaRegion.SelectedValue != "" && cbxWoredaZone.SelectedValue != "")
                {
                    // When the typed name equals the list text of the picked woreda, the
                    // uniqueness test is skipped, even if the zone was changed. Otherwise the same
                    // false-means-proceed test as on save decides.
                    WoredaController controller = new WoredaController();
                    // Update checks a changed name together with the zone id, as save does.
                    if (txtWoredaName.Text == lbxWoreda.SelectedItem.Text || !controller.IsGivenDataUnique(txtWoredaName.Text, cbxWoredaZone.SelectedValue) == true)
                    {
                        if (controller.UpdateWorerdaData(GetWoredaData()) == true)
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillWoredaListBox();
                            ClearComponenets();
                            RenderSave();
                        }
                        else
                        {
                            // A failed update also clears the form, so the woreda must be picked
                            // again. A failed uniqueness test leaves the entered values in place.
                            RadNotification1.Text = "መረጃው አልተሻሻለም";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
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


        /// <summary>
        /// Loads the picked woreda by id and copies its row into the form. Rows[0] is read without
        /// a check, so at least one row must come back. Columns are read as 1 name, 2 region id, 3
        /// zone id, 4 town, 5 location and 6 description, and an empty value clears the matching
        /// field or selection.
        /// </summary>
        protected void lbxWoreda_SelectedIndexChanged(object sender, EventArgs e)
        {
            WoredaController controller = new WoredaController();
            DataTable data = controller.loadWoredaDdata(Convert.ToInt32(lbxWoreda.SelectedValue));
            if (data.Rows[0].ItemArray[1].ToString() != "") txtWoredaName.Text = data.Rows[0].ItemArray[1].ToString();
            else txtWoredaName.Text = string.Empty;
            if (data.Rows[0].ItemArray[2].ToString() != "") cbxWoredaRegion.SelectedValue = data.Rows[0].ItemArray[2].ToString();
            else cbxWoredaRegion.ClearSelection();
            // The zone combo is refilled with the loaded region's zones, so the loaded zone can be selected.
            if (cbxWoredaRegion.SelectedValue != "") FillZoneFromSelectedRegion(Convert.ToInt32(cbxWoredaRegion.SelectedValue));
            if (data.Rows[0].ItemArray[3].ToString() != "") cbxWoredaZone.SelectedValue = data.Rows[0].ItemArray[3].ToString();
            else cbxWoredaZone.ClearSelection();
            if (data.Rows[0].ItemArray[4].ToString() != "") txtWoredaTown.Text = data.Rows[0].ItemArray[4].ToString();
            else txtWoredaTown.Text = string.Empty;
            if (data.Rows[0].ItemArray[5].ToString() != "") txtLocation.Text = data.Rows[0].ItemArray[5].ToString();
            else txtLocation.Text = string.Empty;
            if (data.Rows[0].ItemArray[6].ToString() != "") txtWoredaDescription.Text = data.Rows[0].ItemArray[6].ToString();
            else txtWoredaDescription.Text = string.Empty;

            // This is the only place Update mode is set, and Save stays off until Clear or a
            // finished update.
            RenderUpdate();

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }

    }

}
