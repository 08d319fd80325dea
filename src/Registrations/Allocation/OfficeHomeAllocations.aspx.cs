/*
 * Lets a user tie an office or home code to an entry from cbxAgelgaySim and edit those
 * assignments. The first load fills the person combo and the list of stored assignments. Picking a
 * type in cbxMedebaAyinet refills cbxOfficeHome with the matching house codes. Choosing an entry
 * in the list box loads that record into the form and switches the buttons to update mode. Save
 * and update both send one dictionary built from the form to OfficeHomeAllocationsControllers, and
 * after a successful write the list is rebuilt and the form is cleared back to save mode.
 */
using ZENNORIA.Administrator;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Web.UI;

namespace ZENNORIA.Registrations.Allocation
{
    public partial class OfficeHomeAllocations : BasePage
    {
        protected void Page_Load(Object sender, EventArgs e)
        {
            // Filling runs only on the first request because the person combo is appended to
            // without clearing, so repeating it on postbacks would duplicate items and reset the
            // user's choices.
            if (!IsPostBack)
            {
                RenderSave();
                // The label starts with home wording before any type is chosen.
                RenderHome();
                LoadAgelgayInformation();
                FillAllocationHouseInformation();
            }
        }

        /// <summary>
        /// Save mode is for a new record, so the house code combo stays editable and update is off.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            cbxOfficeHome.Enabled = true;
        }
        /// <summary>
        /// The house code cannot be changed while editing (the update keeps the stored house); it
        /// is reloaded when a record is picked from the list.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            cbxOfficeHome.Enabled = false;
        }
        /// <summary>
        /// Office mode leaves update on only while a record is being edited.
        /// </summary>
        private void RenderOffice()
        {
            lblMarefiaBiro.Text = "ቢሮ ቁጥር";
            btnUpdate.Enabled = !btnSave.Enabled;
        }
        private void RenderHome()
        {
            lblMarefiaBiro.Text = "ቤት ቁጥር";
        }
        private void LoadAgelgayInformation()
        {
            //Load Agelgay Information
            AgelgayInformationController agelgayInformation = new AgelgayInformationController();
            // Column 1 of each row is shown and column 0 becomes the value, which
            // AllocatedHouseData later sends as Agelgay_Sim.
            DataTable dtAgelgayInformation = agelgayInformation.LoadAgelgayInformation();

            if (dtAgelgayInformation.Rows.Count > 0)
            {
                for (int x = 0; x < dtAgelgayInformation.Rows.Count; x++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dtAgelgayInformation.Rows[x].ItemArray[1].ToString();
                    item.Value = dtAgelgayInformation.Rows[x].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(item);
                }
            }
        }
        private void LoadOfficeCodeList()
        {
            HouseController houseController = new HouseController();
            DataTable dtHouse = houseController.LoadHousData();

            // The combo is cleared only when the table has rows, so an empty table leaves the
            // previous codes in place.
            if (dtHouse.Rows.Count > 0)
            {
                cbxOfficeHome.Items.Clear();
                for (int x = 0; x < dtHouse.Rows.Count; x++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    // Only rows whose column 2 is 1 are kept, and the column 1 code is both text
                    // and value, so House_Code carries the code string itself rather than a row
                    // id.
                    if (Convert.ToInt32(dtHouse.Rows[x].ItemArray[2].ToString()) == 1)
                    {
                        item.Text = dtHouse.Rows[x].ItemArray[1].ToString();
                        item.Value = dtHouse.Rows[x].ItemArray[1].ToString();
                        cbxOfficeHome.Items.Add(item);
                    }
                }
            }
        }
        /// <summary>
        /// Works like LoadOfficeCodeList except that it keeps rows whose column 2 is 2.
        /// </summary>
        private void LoadMarefiaBetCodeList()
        {
            HouseController houseController = new HouseController();
            DataTable dtHouse = houseController.LoadHousData();

            if (dtHouse.Rows.Count > 0)
            {
                cbxOfficeHome.Items.Clear();
                for (int x = 0; x < dtHouse.Rows.Count; x++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    if (Convert.ToInt32(dtHouse.Rows[x].ItemArray[2].ToString()) == 2)
                    {
                        item.Text = dtHouse.Rows[x].ItemArray[1].ToString();
                        item.Value = dtHouse.Rows[x].ItemArray[1].ToString();
                        cbxOfficeHome.Items.Add(item);
                    }
                }
            }
        }
        private void FillAllocationHouseInformation()
        {
            OfficeHomeAllocationsControllers allocationController = new OfficeHomeAllocationsControllers();
            DataTable dtAllocated = allocationController.LoadAllocatedouseInformation();
            AgelgayInformationController agelgayController = new AgelgayInformationController();

            // With no allocations the old list items are not cleared.
            if (dtAllocated.Rows.Count > 0)
            {
                lbxBetBiroInformation.Items.Clear();
                for (int x = 0; x < dtAllocated.Rows.Count; x++)
                {
                    ListItem listItem = new ListItem();
                    listItem.Value = dtAllocated.Rows[x].ItemArray[0].ToString();
                    // The value is column 0, and the text is the full name for the id in column 2
                    // followed by column 1. For a row (5, A-3, 9) the text is the name for id 9
                    // plus " A-3" and the value is "5". One GetFullNameById call is made per row.
                    listItem.Text = agelgayController.GetFullNameById(Convert.ToInt32(dtAllocated.Rows[x].ItemArray[2].ToString())) + " " + dtAllocated.Rows[x].ItemArray[1].ToString();
                    lbxBetBiroInformation.Items.Add(listItem);
                }
            }
        }

        /// <summary>
        /// The same dictionary serves save and update. Id is the list selection, so it is empty for
        /// a new save and holds the picked record's id after an entry is chosen from the list.
        /// </summary>
        private Dictionary<String, String> AllocatedHouseData()
        {
            Dictionary<String, String> dicData = new Dictionary<String, String>();

            dicData.Add("Medib_Ayinet", cbxMedebaAyinet.SelectedValue);
            dicData.Add("Agelgay_Sim", cbxAgelgaySim.SelectedValue);
            dicData.Add("House_Code", cbxOfficeHome.SelectedValue);
            dicData.Add("Description", txtNote.Text);
            dicData.Add("Id", lbxBetBiroInformation.SelectedValue);
            return dicData;
        }

        /// <summary>
        /// Type 2 loads the codes whose kind column is 1 and switches to office wording, while type
        /// 1 loads kind 2 codes with home wording. An empty selection makes Convert.ToInt32 throw,
        /// so the list handler checks for a value before calling this. The event args are unused,
        /// which lets that handler pass null.
        /// </summary>
        protected void MedebaAyinet_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (Convert.ToInt32(cbxMedebaAyinet.SelectedValue) == 2)
            {
                LoadOfficeCodeList();
                RenderOffice();
            }
            if (Convert.ToInt32(cbxMedebaAyinet.SelectedValue) == 1)
            {
                LoadMarefiaBetCodeList();
                RenderHome();
            }
        }

        /// <summary>
        /// Clears the inputs and returns to save mode, but leaves the list selection and the
        /// office/home label as they are.
        /// </summary>
        private void ClearComponents()
        {
            cbxMedebaAyinet.ClearSelection();
            cbxAgelgaySim.ClearSelection();
            cbxOfficeHome.ClearSelection();

            txtNote.Text = String.Empty;
            RenderSave();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        protected void lbxMediboch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A list entry must be selected, otherwise Convert.ToInt32 on an empty value throws.
            Int32 innerallocation = Convert.ToInt32(lbxBetBiroInformation.SelectedValue);
            OfficeHomeAllocationsControllers allocationController = new OfficeHomeAllocationsControllers();
            DataTable dtAllocatedHouse = allocationController.LoadAllocatedouseInformation(innerallocation);

            if (dtAllocatedHouse.Rows.Count > 0)
            {
                // Columns 1 to 4 of the loaded row map to type, person, house code and
                // description. An empty column clears the control instead of setting a value.
                if (dtAllocatedHouse.Rows[0].ItemArray[1].ToString() != "")
                    cbxMedebaAyinet.SelectedValue = dtAllocatedHouse.Rows[0].ItemArray[1].ToString();
                else
                    cbxMedebaAyinet.ClearSelection();

                if (dtAllocatedHouse.Rows[0].ItemArray[2].ToString() != "")
                    cbxAgelgaySim.SelectedValue = dtAllocatedHouse.Rows[0].ItemArray[2].ToString();
                else
                    cbxAgelgaySim.ClearSelection();

                //House code
                if (cbxMedebaAyinet.SelectedValue != "")
                    MedebaAyinet_SelectedIndexChanged(cbxMedebaAyinet, null);
                // The type handler above has already refilled cbxOfficeHome with codes of the
                // stored type, so the stored code can be found. Selecting it before that refill
                // would search the old item list.
                if (dtAllocatedHouse.Rows[0].ItemArray[3].ToString() != "")
                    cbxOfficeHome.SelectedValue = dtAllocatedHouse.Rows[0].ItemArray[3].ToString();
                else
                    cbxOfficeHome.ClearSelection();

                //Description
                if (dtAllocatedHouse.Rows[0].ItemArray[4].ToString() != "")
                    txtNote.Text = dtAllocatedHouse.Rows[0].ItemArray[4].ToString();
                else
                    txtNote.Text = String.Empty;

                // This runs last so it overrides any update state RenderOffice set and locks the
                // house combo.
                RenderUpdate();
            }
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // All three selections must be non-empty, while the note may be blank.
            if (cbxMedebaAyinet.SelectedValue != "" & cbxOfficeHome.SelectedValue != "" & cbxAgelgaySim.SelectedValue != "")
            {
                OfficeHomeAllocationsControllers allocationController = new OfficeHomeAllocationsControllers();
                if (allocationController.SaveAlloacatedHouseData(AllocatedHouseData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // ClearComponents calls RenderSave again, and the list is rebuilt afterwards
                    // so the new record appears.
                    RenderSave();
                    ClearComponents();
                    FillAllocationHouseInformation();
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
                RadNotification1.Text = "አልተመዘገበም! መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // Without a list selection the click does nothing and shows no notification.
            if (lbxBetBiroInformation.SelectedValue != "")
            {
                // House code is not checked here because its combo is locked in update mode.
                if (cbxMedebaAyinet.SelectedValue != "" & cbxAgelgaySim.SelectedValue != "")
                {
                    OfficeHomeAllocationsControllers allocationController = new OfficeHomeAllocationsControllers();
                    if (allocationController.UpdateAlloacatedHouseData(AllocatedHouseData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // The list is rebuilt before the form is cleared.
                        FillAllocationHouseInformation();
                        ClearComponents();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም!";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                        // A failed update also discards the form and returns to save mode, whereas
                        // a failed save keeps the user's input.
                        ClearComponents();
                        RenderSave();
                    }

                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም! አልተመዘገበም! መረጃ አልተሟላም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
        }
    }
}
