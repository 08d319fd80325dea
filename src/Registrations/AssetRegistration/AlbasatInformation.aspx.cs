/*
 * Code-behind for a page that registers and edits records through QusaquseInformationController.
 * It uses a list box of existing records, a form of combo boxes and text boxes, and Save and
 * Update buttons. On first load it enables only Save, fills the list and the type combo, and shows
 * the session user's full name. Picking a list item loads that record into the form and switches
 * to Update mode. Save and Update both check the same three required fields and test the unique
 * number against the chosen type before sending the dictionary built by QuseData to the
 * controller, and every outcome is shown through RadNotification1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Web.UI;

using System.Web.Script.Serialization;

using System.Security.Cryptography;
using ZENNORIA.Administrator;
using ZENNORIA.Registration;
using ZENNORIA.Supporting_Tools;
using Telerik.Web.UI;
using ZENNORIA.RegistrationControllers.AssetControllers;


namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class AlbasatInformation : BasePage
    {

        #region Events

        #region Main Built_In Functions

        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; on postbacks the lists and combo keep their
            // items through view state, so reloading them here would reset the user's selections
            // before the click handlers read them.
            if (!IsPostBack)
            {
                
                RenderSave();
                FillQuseListBox();
                LoadQuseTypeNames();
                // Requires Session["UserFullName"] to be set, otherwise ToString on null throws
                // NullReferenceException.
                txtStorKeeperName.Text = Session["UserFullName"].ToString();
            }
        }

        #region Render Button
        /// <summary>
        /// Save mode is the default: a new record can be saved and Update stays disabled until a
        /// list item has been loaded.
        /// </summary>
        protected void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        /// <summary>
        /// Used after a record is loaded from the list, so the form can only overwrite that record
        /// and not save it as a new one.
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
        #endregion

        #region Fill ListBox
        /// <summary>
        /// Rebuilds the record list from the controller's table, with column 0 as each item's value
        /// and column 1 as its text. The items are cleared first, so calling this again after a
        /// save or update gives no duplicates.
        /// </summary>
        private void FillQuseListBox()
        {
            QusaquseInformationController QusaquseContr = new QusaquseInformationController();

            DataTable QuseTable = QusaquseContr.LoadQuseInformation();

            lbxQusaqusInformation.Items.Clear();

            for (int i = 0; i < QuseTable.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem item = new System.Web.UI.WebControls.ListItem();

                item.Value = QuseTable.Rows[i].ItemArray[0].ToString();

                item.Text = QuseTable.Rows[i].ItemArray[1].ToString();

                lbxQusaqusInformation.Items.Add(item);
            }
        }

        #endregion


        #endregion

        #region Main Functions

        /// <summary>
        /// Resets every editable field and returns the buttons to Save mode; the list box selection
        /// and the store keeper name are left as they are.
        /// </summary>
        private void ClearComponenets()
        {
            cbxQusType.ClearSelection();

            cbxQusSourceType.ClearSelection();

            txtName.Text = string.Empty;

            txtQusUniqueNumber.Text = string.Empty;

            txtQuantity.Text = string.Empty;

            cbxQusQuality.ClearSelection();
            
            txtRecieptDate.Text = string.Empty;
            
            txtFabricationDate.Text = string.Empty;
            
            txtFabricationCampany.Text = string.Empty;

            txtDescription.Text = string.Empty;

            RenderSave();
        }


        // Load Quse Types
        public void LoadQuseTypeNames()
        {
             // Fills the type combo from the controller's table, with column 0 as value and column
             // 1 as text, and skips any row whose column 0 is "1".
             QuseTypeNameController QuseTypeNameCon = new QuseTypeNameController();

            DataTable QuseTypeNameTable = QuseTypeNameCon.LoadQuseTypeNameData();

            this.cbxQusType.Items.Clear();

            for (int i = 0; i < QuseTypeNameTable.Rows.Count; i++)
            {
                // For example, rows (1, A), (2, B) and (3, C) give only B and C as choices.
                if (QuseTypeNameTable.Rows[i].ItemArray[0].ToString() != "1")
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = QuseTypeNameTable.Rows[i].ItemArray[0].ToString();
                    item.Text = QuseTypeNameTable.Rows[i].ItemArray[1].ToString();
                    cbxQusType.Items.Add(item);
                }

            }
        }


        #endregion

        #region Button Clicks

        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponenets();
        }


        // To Save or Update Quse .
        protected Dictionary<string, string> QuseData()
        {
            // Gathers the form into the key/value pairs that SaveQuseData and UpdateQuseData
            // receive. Values are raw strings, so empty fields are sent as "", and "Id" is the
            // list box's SelectedValue, which is "" when no item is selected.
            Dictionary<string, string> QuseData = new Dictionary<string, string>();
            QuseData.Add("Quse_Type",  cbxQusType.SelectedValue);
            QuseData.Add("Quse_Source", cbxQusSourceType.SelectedValue);
            QuseData.Add("Name", txtName.Text);
            QuseData.Add("Quse_Unique_Number", txtQusUniqueNumber.Text );
            QuseData.Add("Quantity",txtQuantity.Text);
            QuseData.Add("Quality", cbxQusQuality.SelectedValue);
            QuseData.Add("Reciept_Date", txtRecieptDate.Text);
            QuseData.Add("Fabrication_Date", txtFabricationDate.Text);
            QuseData.Add("Fabrication_Company", txtFabricationCampany.Text);
            QuseData.Add("Description", txtDescription.Text);
            // Requires Session["UserID"] to be set, otherwise ToString on null throws
            // NullReferenceException.
            QuseData.Add("Store_Keeper", Session["UserID"].ToString());
            QuseData.Add("Id", lbxQusaqusInformation.SelectedValue);
            return QuseData;
        }


        /// <summary>
        /// Turns a stored date string into Ethiopian form for display. A null or empty input gives
        /// "", and an input that cannot be parsed or converted gives null.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter converter = new DateConverter();
                    // Convert.ToDateTime parses with the current culture; the result is then fixed
                    // to month/day/year, e.g. 4 March 2015 becomes "03/04/2015", before it goes to
                    // ConvertToEthiopian2.
                    string granDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    string ethiopianDate = converter.ConvertToEthiopian2(granDate);
                    return ethiopianDate;
                }
                else
                    return "";

            }
            catch (Exception ex)
            {
                ex = null;
                return null;
            }

        }
        protected void btnClear_Click1(object sender, EventArgs e)
        {
            ClearComponenets();
        }
        protected void btnSave_Click(object sender, EventArgs e)
        {
            QusaquseInformationController QuseController = new QusaquseInformationController();

            // Type, name and quantity are required, and the unique number is not. The non-empty
            // type check also keeps the Convert.ToInt32 call below from getting "".
            if (cbxQusType.SelectedValue != "" && txtName.Text != "" && txtQuantity.Text != "" )
            {
                // The unique number is checked against the selected type before anything is
                // written, and a match stops the save with a Deny message.
                if (!QuseController.IsQuseCodeExist(Convert.ToInt32(cbxQusType.SelectedValue), txtQusUniqueNumber.Text))
                {
                    if (QuseController.SaveQuseData(QuseData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // On success the form is cleared and the list is reloaded so that the new
                        // record appears. On failure the input stays in the form so the user can
                        // retry.
                        RenderSave();
                        ClearComponenets();
                        FillQuseListBox();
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
                    RadNotification1.Text = "ይህ መለያ ቁጥሩ በዚህ ቤት ዓይት በሌላ ስለተያዘ መመዝገብ አልተቻለም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void lbxQusaqusInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Takes the selected item's value as the record id; the list items get their values
            // from column 0 of the same controller's table.
            int QuseId = Convert.ToInt32(lbxQusaqusInformation.SelectedValue);

            QusaquseInformationController QuseController = new QusaquseInformationController();

            DataTable QuseDataTable = QuseController.LoadQuseInformationForUpdate(QuseId);

            // When no row comes back, the form and the buttons stay as they were.
            if (QuseDataTable.Rows.Count > 0)
            {
               
                    // Columns 1 to 10 of the first row map in order to type, source, name, unique
                    // number, quantity, quality, receipt date, fabrication date, fabrication
                    // company and description. An empty column clears its control instead of
                    // keeping the previous record's value.
                    if (QuseDataTable.Rows[0].ItemArray[1].ToString() != "")
                        cbxQusType.SelectedValue = QuseDataTable.Rows[0].ItemArray[1].ToString();
                    else
                        cbxQusType.ClearSelection();

                    if (QuseDataTable.Rows[0].ItemArray[2].ToString() != "")
                        cbxQusSourceType.SelectedValue = QuseDataTable.Rows[0].ItemArray[2].ToString();
                    else
                        cbxQusSourceType.ClearSelection();

                    if (QuseDataTable.Rows[0].ItemArray[3].ToString() != "")
                        txtName.Text = QuseDataTable.Rows[0].ItemArray[3].ToString();
                    else
                        txtName.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[4].ToString() != "")
                        txtQusUniqueNumber.Text = QuseDataTable.Rows[0].ItemArray[4].ToString();
                    else
                        txtQusUniqueNumber.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[5].ToString() != "")
                        txtQuantity.Text = QuseDataTable.Rows[0].ItemArray[5].ToString();
                    else
                        txtQuantity.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[6].ToString() != "")
                        cbxQusQuality.SelectedValue = QuseDataTable.Rows[0].ItemArray[6].ToString();
                    else
                        cbxQusQuality.ClearSelection();

                    // Both date columns go through ChangeToEthiopian, so a date it cannot convert
                    // leaves the text box empty, because it returns null.
                    if (QuseDataTable.Rows[0].ItemArray[7].ToString() != "")
                        txtRecieptDate.Text = ChangeToEthiopian(QuseDataTable.Rows[0].ItemArray[7].ToString());
                    else
                        txtRecieptDate.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[8].ToString() != "")
                        txtFabricationDate.Text = ChangeToEthiopian(QuseDataTable.Rows[0].ItemArray[8].ToString());
                    else
                        txtFabricationDate.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[9].ToString() != "")
                        txtFabricationCampany.Text = QuseDataTable.Rows[0].ItemArray[9].ToString();
                    else
                        txtFabricationCampany.Text = string.Empty;

                    if (QuseDataTable.Rows[0].ItemArray[10].ToString() != "")
                        txtDescription.Text = QuseDataTable.Rows[0].ItemArray[10].ToString();
                    else
                        txtDescription.Text = string.Empty;

                    RenderUpdate();
            }
        }

        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            QusaquseInformationController QuseController = new QusaquseInformationController();

            // Same required fields as Save. The list selection must also be an integer id, which
            // holds after a record has been loaded, since that is the only path that enables
            // Update.
            if (cbxQusType.SelectedValue != "" && txtName.Text != "" && txtQuantity.Text != "")
            {
                // Passes the record's own id along with the type and unique number, so the
                // controller can leave that record out of the duplicate check when the number is
                // unchanged.
                if (!QuseController.IsQuseCodeExistnForUpdate(Convert.ToInt32(lbxQusaqusInformation.SelectedValue), Convert.ToInt32(cbxQusType.SelectedValue ), txtQusUniqueNumber.Text))
                {
                    if (QuseController.UpdateQuseData(QuseData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillQuseListBox();
                        ClearComponenets();
                        RenderSave();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                        // Unlike a failed save, a failed update clears the form and returns to
                        // Save mode, and the user has to pick the record again to retry.
                        ClearComponenets();
                        RenderSave();
                    }
                }
                else
                {
                    RadNotification1.Text = "ይህ መለያ ቁጥሩ በዚህ ቤት ዓይት በሌላ ስለተያዘ ማሻሻል አልተቻለም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }

            }
            else
            {
                RadNotification1.Text = "መረጃ አልተሟላም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }



        protected void cbxQusType_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }
        #endregion
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            // Response.Redirect ends the current response, so nothing entered in the form is kept.
            Response.Redirect("~/LookUp/Administrations/CommonAssetNames.aspx");
        }
    
        #endregion





    }
}
