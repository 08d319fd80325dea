/*
 * Backs a page that adds and edits zone records, each belonging to a region. On first load it
 * enables only Save and fills the region combo and the zone list box. Picking a zone loads its
 * stored row into the form and switches to Update mode. Save and update send the dictionary from
 * GetZoneData to ZoneController after a duplicate test on name, code and region id, and a
 * successful one refills the list and clears the form back to Save mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Registration;
using System.Data;
using Telerik.Web.UI;
using ZENNORIA.RegistrationCOntroller;


namespace ZENNORIA.LookUp
{
    public partial class Zone : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // The combo and list are filled only on the first request, so later postbacks keep
            // their items and selections through view state.
            if (!IsPostBack)
            {
                RenderSave();
                AddRegionListItems();
                FillZoneListBox();
            }

        }
        /// <summary>
        /// Save mode is the state after the first load and after every ClearComponenets call.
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
        /// The region combo uses column 0 as value and column 1 as text. Save and update parse the
        /// selected value with Convert.ToInt32, so the values must be integer ids.
        /// </summary>
        public void AddRegionListItems()
        {
            RegionController controller = new RegionController();
            DataTable data = controller.loadRegonDdata();
            cbxRegion.Items.Clear();
            if (data.Rows.Count > 0)
            {

                for (int i = 0; i < data.Rows.Count; i++)
                {


                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = data.Rows[i].ItemArray[1].ToString();
                    item.Value = data.Rows[i].ItemArray[0].ToString();
                    cbxRegion.Items.Add(item);


                }
            }
        }

        /// <summary>
        /// Rebuilds the zone list after clearing it. Column 0 is the id used as the record Id and
        /// by the selection handler, and column 1 is the shown name.
        /// </summary>
        private void FillZoneListBox()
        {
            ZoneController controller = new ZoneController();
            DataTable data = controller.loadZoneDdata();
            lbxZone.Items.Clear();

            for (int i = 0; i < data.Rows.Count; i++)
            {
                ListItem item = new ListItem();
                item.Value = data.Rows[i].ItemArray[0].ToString();
                item.Text = data.Rows[i].ItemArray[1].ToString();
                lbxZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Clears the text fields only. The region selection and the list selection stay, so
        /// GetZoneData can still carry the last picked Id.
        /// </summary>
        protected void ClearComponenets()
        {
            txtZoneDescription.Text = string.Empty;
            txtZoneLocation.Text = string.Empty;
            txtZoneName.Text = string.Empty;
            txtZoneCode.Text = string.Empty;
            txtZoneCity.Text = string.Empty;
            RenderSave();
        }

        /// <summary>
        /// SaveZone and UpdateZoneData both receive this set. Zone_Region holds the region id from
        /// the combo, and Id holds the list selection, which is empty when nothing is picked.
        /// </summary>
        private Dictionary<String, String> GetZoneData()
        {
            Dictionary<String, String> data = new Dictionary<String, String>();
            data.Add("Zone_Name", txtZoneName.Text);
            data.Add("Zone_Code", txtZoneCode.Text);
            data.Add("Zone_City", txtZoneCity.Text);
            data.Add("Zone_Region", cbxRegion.SelectedValue);
            data.Add("Zone_Location", txtZoneLocation.Text);
            data.Add("Zone_Description", txtZoneDescription.Text);
            data.Add("Id", lbxZone.SelectedValue);
            return data;
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Save needs a name, a code and a region, while city, location and description may be
            // empty.
            if (txtZoneName.Text != "" && txtZoneCode.Text != "" && cbxRegion.SelectedValue != "")
            {
                ZoneController controller = new ZoneController();
                // The ! applies to the call first, so the zone is saved only when
                // IsGivenDataUnique returns false for this name, code and region id. A true result
                // shows the Deny notice.
                if (!controller.IsGivenDataUnique(txtZoneName.Text, txtZoneCode.Text, Convert.ToInt32(cbxRegion.SelectedValue)) == true)
                {


                    if (controller.SaveZone(GetZoneData()) == true)
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // The list is refilled so the new zone appears, and ClearComponenets runs
                        // RenderSave again.
                        FillZoneListBox();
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

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An update needs a zone picked in the list, because its value is the Id sent to
            // UpdateZoneData.
            if (lbxZone.SelectedValue != "")
            {
                // Unlike save, update does not require a code here.
                if (txtZoneName.Text != "" && cbxRegion.SelectedValue != "")
                {
                    ZoneController controller = new ZoneController();
                    // The same check as on save runs here only when name, code or region differ
                    // from the stored record, so an update that keeps them is not tested against itself.
                    DataTable current = controller.loadZoneDdata(Convert.ToInt32(lbxZone.SelectedValue));
                    // For example, take a stored row with name A, code 01 and region 3. Changing
                    // only the city keeps keepsOwnKey true and skips the test, while changing the
                    // code to 02 makes it false, so IsGivenDataUnique decides. The column indexes
                    // must match those read in lbxZone_SelectedIndexChanged.
                    bool keepsOwnKey = current.Rows.Count > 0 && current.Rows[0].ItemArray[1].ToString() == txtZoneName.Text && current.Rows[0].ItemArray[2].ToString() == txtZoneCode.Text && current.Rows[0].ItemArray[4].ToString() == cbxRegion.SelectedValue;
                    if (keepsOwnKey || !controller.IsGivenDataUnique(txtZoneName.Text, txtZoneCode.Text, Convert.ToInt32(cbxRegion.SelectedValue)) == true)
                    {
                        if (controller.UpdateZoneData(GetZoneData()) == true)
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            FillZoneListBox();
                            ClearComponenets();
                        }
                        else
                        {
                            // A failed update clears the fields and returns to Save mode, while a
                            // failed duplicate test leaves the form as entered.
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
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }




        /// <summary>
        /// Loads the picked zone by id and fills the form. Rows[0] is read without a check, so at
        /// least one row must come back. Columns are read as 1 name, 2 code, 3 city, 4 region id, 5
        /// location and 6 description, and an empty value clears the field or the region selection.
        /// </summary>
        protected void lbxZone_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZoneController controller = new ZoneController();
            DataTable data = controller.loadZoneDdata(Convert.ToInt32(lbxZone.SelectedValue));
            if (data.Rows[0].ItemArray[1].ToString() != "") txtZoneName.Text = data.Rows[0].ItemArray[1].ToString();
            else txtZoneName.Text = string.Empty;
            if (data.Rows[0].ItemArray[2].ToString() != "") txtZoneCode.Text = data.Rows[0].ItemArray[2].ToString();
            else txtZoneCode.Text = string.Empty;
            if (data.Rows[0].ItemArray[3].ToString() != "") txtZoneCity.Text = data.Rows[0].ItemArray[3].ToString();
            else txtZoneCity.Text = string.Empty;
            if (data.Rows[0].ItemArray[4].ToString() != "") cbxRegion.SelectedValue = data.Rows[0].ItemArray[4].ToString();
            else cbxRegion.ClearSelection();
            if (data.Rows[0].ItemArray[5].ToString() != "") txtZoneLocation.Text = data.Rows[0].ItemArray[5].ToString();
            else txtZoneLocation.Text = string.Empty;
            if (data.Rows[0].ItemArray[6].ToString() != "") txtZoneDescription.Text = data.Rows[0].ItemArray[6].ToString();
            else txtZoneDescription.Text = string.Empty;
            // This is the only place that enables btnUpdate, and Clear or a finished update turns
            // it back off.
            RenderUpdate();

        }

        protected void txtZoneDescription_TextChanged(object sender, EventArgs e)
        {

        }

        protected void cbxRegion_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }
    }


}
