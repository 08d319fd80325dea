/*
 * Drives a house registration form. On the first request it enables Save, loads every house into
 * the list box, and fills today's date in the Ethiopian calendar and the session user's full name.
 * Picking a list item loads that house into the fields and switches to Update mode. Save checks
 * the type and code pair against existing records before inserting, and Update writes the form
 * back. Each save or update outcome is reported through the one RadNotification, and both
 * successful paths clear the fields, rebuild the list and return to Save mode.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

 using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;
using Telerik.Web.UI;


namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class HouseIformation : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because on postbacks the controls keep their values
            // through view state, and repeating this would overwrite the user's edits and reset
            // the list.
            if (!IsPostBack)
            {
                RenderSave();
                FillHouseListBox();
                // UtcNow is formatted with the current culture's short date pattern and parsed
                // back inside ChangeToEthiopian, which returns null instead of throwing if that
                // round trip fails.
                txtRegistrationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Requires a UserFullName entry in session, since ToString on a missing entry
                // throws before the page renders.
                txtStoreKeeperName.Text = Session["UserFullName"].ToString();
                
            }
        }
        /// <summary>
        /// Save-only mode is for entering a new house, so Update stays disabled until a list item
        /// is chosen.
        /// </summary>
        protected void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        /// <summary>
        /// Update mode is entered after a list selection loads an existing house into the form.
        /// </summary>
        protected void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }

        protected void RenderNone()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// Blanks the editable fields and both combo selections but leaves the registration date,
        /// store keeper name and list selection untouched, so a later Save still sends the list's
        /// selected value as Id.
        /// </summary>
        private void  ClearComponenets()
        {
           
            txtLocation.Text = string.Empty;
            txtUniqueNumber.Text = string.Empty;
            txtDescription.Text = string.Empty;
            txtHouseArea.Text = string.Empty;
            cbxHouseType.ClearSelection();
            cbxHouseStatus.ClearSelection();
        }



        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
            RenderSave();
        }

        /// <summary>
        /// Rebuilds the list from LoadHousData, using column 0 of each row as the item value (the
        /// id later given to LoadHouseData) and column 1 as the shown text. Clearing first keeps
        /// repeated calls from duplicating items.
        /// </summary>
        public void FillHouseListBox()
        {
            HouseController houseController = new HouseController();
            DataTable dtHouses = houseController.LoadHousData();
            lbxHouseInformation.Items.Clear();
            for (int ys = 0; ys < dtHouses.Rows.Count; ys++)
            {
                ListItem item = new ListItem();
                item.Value = dtHouses.Rows[ys].ItemArray[0].ToString();
                item.Text = dtHouses.Rows[ys].ItemArray[1].ToString();

                lbxHouseInformation.Items.Add(item);
            }
        }
        /// <summary>
        /// Packs the form into the key/value map that SaveHouseData and UpdateHouseData take.
        /// Store_Keeper_Name carries the session's UserID rather than the displayed name, and Id is
        /// the list's selected value, which is an empty string when nothing is selected.
        /// </summary>
        protected Dictionary<string, string> GetHouseData()
        {
            Dictionary<string, string> houseData = new Dictionary<string, string>();
            houseData.Add("House_Type", cbxHouseType.SelectedValue);
            houseData.Add("House_Unique_Name", txtUniqueNumber.Text);
            houseData.Add("House_Area", txtHouseArea.Text);
            houseData.Add("House_Status", cbxHouseStatus.SelectedValue);
            houseData.Add("Location", txtLocation.Text);
            houseData.Add("Registration_Date", txtRegistrationDate.Text);
            houseData.Add("Store_Keeper_Name", Session["UserID"].ToString());
            houseData.Add("Description", txtDescription.Text);
            houseData.Add("Id", lbxHouseInformation.SelectedValue);
            return houseData;
        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Both the code text and a house type must be filled before any controller call is
            // made.
            if (txtUniqueNumber.Text != "" & cbxHouseType.SelectedValue != "")
            {
                HouseController houseController = new HouseController();
                // Prefixing "0" turns an empty selection into 0 and leaves a real id unchanged:
                // "12" becomes "012" and then 12. The house type value must be numeric, or
                // Convert.ToInt32 throws.
                if (!houseController.IsHouseCodeExistForUpdate(Convert.ToInt32("0" + lbxHouseInformation.SelectedValue),Convert.ToInt32(cbxHouseType.SelectedValue),txtUniqueNumber.Text))
                {
                    // On success, the fields are cleared and the list is rebuilt so the new house
                    // appears and the form is ready for the next entry.
                    if (houseController.SaveHouseData(GetHouseData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        RenderSave();
                        ClearComponenets();
                        FillHouseListBox();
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
                    // Reached when IsHouseCodeExistForUpdate returns true for this house type and
                    // code text.
                    RadNotification1.Text = "ይህ መለያ ቁጥሩ በዚህ ቤት ዓይት በሌላ ስለተያዘ መመዝገብ አያቻልም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "መለያ/ቁጥር ባዶ መሆን አይችልም/ መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Sends the form, keyed by the selected list item's id, to UpdateHouseData, with no
        /// required-field or duplicate-code check first. Whether it succeeds or fails, the fields
        /// are cleared and the form returns to Save mode, so after a failed update the house must
        /// be selected again to retry.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            HouseController houseController = new HouseController();
            if (houseController.UpdateHouseData(GetHouseData()))
            {
                RadNotification1.Text = "በትክክል ተሻሽሏል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillHouseListBox();
                ClearComponenets();
                RenderSave();
            }
            else
            {
                RadNotification1.Text = "መረጃው አልተሻሻለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
                ClearComponenets();
                RenderSave();
            }
        }
        /// <summary>
        /// Converts a Gregorian date string to Ethiopian text by parsing it with the current
        /// culture, reformatting it as MM/dd/yyyy and passing it to ConvertToEthiopian2. Null or
        /// empty input gives an empty string, while any parse or conversion exception gives null,
        /// so callers can receive either.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if ((date == null) || (date.Equals("")))
                {
                    return "";
                }
                DateConverter dc = new DateConverter();
                string CustomDate1 = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

                return dc.ConvertToEthiopian2(CustomDate1);
            }
            catch (Exception ex)
            {
                ex = null;
                return null;
            }
        }

        /// <summary>
        /// Fills the form from the first row LoadHouseData returns for the selected id, reading
        /// columns 1 to 8 as type, code, area, status, location, description, store keeper and
        /// registration date. An empty row set makes Rows[0] throw. Empty cells clear the matching
        /// control so no value is carried over from a previously shown house.
        /// </summary>
        protected void lbxHouseInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            HouseController houseController = new HouseController();
            DataTable dtHouse = houseController.LoadHouseData(Convert.ToInt32(lbxHouseInformation.SelectedValue));
            if (dtHouse.Rows[0].ItemArray[1].ToString() != "")
                cbxHouseType.SelectedValue = dtHouse.Rows[0].ItemArray[1].ToString();
            else
                cbxHouseType.ClearSelection();
            if (dtHouse.Rows[0].ItemArray[2].ToString() != "")
                txtUniqueNumber.Text = dtHouse.Rows[0].ItemArray[2].ToString();
            else
                txtUniqueNumber.Text = string.Empty;
            if (dtHouse.Rows[0].ItemArray[3].ToString() != "")
                txtHouseArea.Text = dtHouse.Rows[0].ItemArray[3].ToString();
            else
                txtHouseArea.Text = string.Empty;
            if (dtHouse.Rows[0].ItemArray[4].ToString() != "")
                cbxHouseStatus.SelectedValue = dtHouse.Rows[0].ItemArray[4].ToString();
            else
                cbxHouseStatus.ClearSelection();
            if (dtHouse.Rows[0].ItemArray[5].ToString() != "")
                txtLocation.Text = dtHouse.Rows[0].ItemArray[5].ToString();
            else
                txtLocation.Text = string.Empty;
            if (dtHouse.Rows[0].ItemArray[6].ToString() != "")
                txtDescription.Text = dtHouse.Rows[0].ItemArray[6].ToString();
            else
                txtDescription.Text = string.Empty;
            if (dtHouse.Rows[0].ItemArray[7].ToString() != "")
                txtStoreKeeperName.Text = dtHouse.Rows[0].ItemArray[7].ToString();
            else
                txtStoreKeeperName.Text = string.Empty;
            // The stored date is shown in the Ethiopian calendar, so this box holds Ethiopian text
            // whether it was filled here or in Page_Load.
            if (dtHouse.Rows[0].ItemArray[8].ToString() != "")
                txtRegistrationDate.Text = ChangeToEthiopian(dtHouse.Rows[0].ItemArray[8].ToString());
            else
                txtRegistrationDate.Text = string.Empty;
            // Update becomes available and Save unavailable only after the house has been loaded.
            RenderUpdate();

        }

    }
}
