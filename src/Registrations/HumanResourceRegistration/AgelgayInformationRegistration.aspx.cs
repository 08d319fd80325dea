/*
 * Registers staff records in three tabs: basic details with checked education levels, birth and
 * home address with a grid of phone numbers, and a photo with a description. Each save, update,
 * load and search goes through AgelgayInformationController or a lookup controller, and results
 * come back as DataTables that the code reads by column position. On the first request only,
 * Page_Load fills the lookup combos and the three record list boxes. Picking an entry in a list
 * box copies that record into its tab and switches the tab's buttons from save mode to update
 * mode. The phone grid, ViewState["Id"] and Session["photoFile"] carry state between postbacks, so
 * several handlers depend on another one running first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIA.Supporting_Tools;
using Telerik.Reporting;
using Telerik.Web.UI;
using System.Globalization;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AgelgayInformationRegistration : ZENNORIA.Administrator.BasePage
    {
        /// <summary>
        /// Runs the setup only on the first request. On postbacks the combos, list boxes and button
        /// states are restored from view state, so a reload here would clear what the user has
        /// selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // Search inputs stay hidden until btnSearchInformation_Click shows them.
                RenderSearchingComponentsNon();
                AddMenfesawiAndAlemawiMaergatItems();
                AddRegionListItems();
                // FillAgelgayPhoneGrid calls ViewState["Id"].ToString() when it adds a phone row,
                // so the key must hold a string before any phone is added. An empty string marks a
                // new phone; btnEdit_onClick stores an existing row's id here instead.
                ViewState["Id"] = "";
                // Both zone captions start with the non-city text, which matches a page where no
                // region is selected yet.
                RenderAgelgayLivingKetemaMesetedaderNon();
                RenderAgelgayBirthKetemaMesetedaderNon();
                LoadAskualaYetimhrtDerejawoch();
                LoadYesiraZerfoch();
                LoadAbnetTemhrtDerejawoch();
                // Loads the record lists that the three tabs pick from. Any list that later
                // replaces these rows (the searches, the reload after saving) uses the same
                // columns: 0 is the id and 1 is the display name.
                FillAgelgayDataFoeachTabListBox();
                LoadAgelgayInfoForAddressAndPotoDocuments();
                // All three tabs start in save mode. Selecting a list entry switches a tab to
                // update mode, and clearing or a successful update switches it back.
                RenderSavePhoto();
                RenderSaveBasic();
                RenderSaveAddress();
                rvGenerateRecurimentLetter.Visible = false;
                // Shows the logged-in user's name. Session["UserFullName"] must already be set,
                // because ToString on a missing entry throws. AgelgayBasicData later sends
                // Session["UserID"] only while this box is not empty.
                txtHRName.Text = Session["UserFullName"].ToString();
            }
        }

        /// <summary>
        /// Hides the name box, the department combo and the search button. btnSearch_Click also
        /// calls this after each search.
        /// </summary>
        private void RenderSearchingComponentsNon()
        {
            lblNameForSearching.Visible = false;
            txtNameForSearching.Visible = false;
            lblDepartmentForSearching.Visible = false;
            cbxDepartmentForSearching.Visible = false;
            btnSearch.Visible = false;
        }
        private void RenderSearchingComponents()
        {
            lblNameForSearching.Visible = true;
            txtNameForSearching.Visible = true;
            lblDepartmentForSearching.Visible = true;
            cbxDepartmentForSearching.Visible = true;
            btnSearch.Visible = true;
        }

        /// <summary>
        /// Save mode for the basic tab. The confirmation letter stays disabled because
        /// btnGenerateConfirmationLetter_Click reads the id of the entry selected in
        /// lbxBasicInformation, and only update mode starts from such a selection.
        /// </summary>
        private void RenderSaveBasic()
        {
            btnSaveAndGoForBasicNext.Enabled = true;
            btnFinishWithBasic.Enabled = true;
            btnUpdateBasicData.Enabled = false;
            btnGenerateConfirmationLetter.Enabled = false;
        }
        /// <summary>
        /// Update mode for the basic tab, set after lbxBasicInformation_SelectedIndexChanged has
        /// filled the form from a stored record.
        /// </summary>
        private void RenderUpsateBasic()
        {
            btnSaveAndGoForBasicNext.Enabled = false;
            btnFinishWithBasic.Enabled = false;
            btnUpdateBasicData.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        /// <summary>
        /// Save mode for the address tab. btnClearBirthData_Click and each successful address
        /// update return the tab to this state.
        /// </summary>
        private void RenderSaveAddress()
        {
            btnSaveAndGoNextForAddress.Enabled = true;
            btnFinishWithAddress.Enabled = true;
            btnUpdateAdressData.Enabled = false;
        }
        private void RenderUpdateAddress()
        {
            btnSaveAndGoNextForAddress.Enabled = false;
            btnFinishWithAddress.Enabled = false;
            btnUpdateAdressData.Enabled = true;
        }
        /// <summary>
        /// The photo tab has a single save button and a single update button, and only one of them
        /// is enabled at a time.
        /// </summary>
        private void RenderSavePhoto()
        {
            btnSaveAgelgayPhoto.Enabled = true;
            btnUpdateAgelgayPhotoInformation.Enabled = false;
        }
        private void RenderUpdatePhoto()
        {
            btnSaveAgelgayPhoto.Enabled = false;
            btnUpdateAgelgayPhotoInformation.Enabled = true;
        }
        /// <summary>
        /// Sets the living-zone caption to the text used for the two city regions that
        /// cbxLivingRegion_SelectedIndexChanged checks for. RenderAgelgayLivingKetemaMesetedaderNon
        /// sets the caption used for every other region.
        /// </summary>
        private void RenderAgelgayLivingKetemaMesetedader()
        {
            lblLivingZone.Text = "ክ.ከተማ";
        }

        /// <summary>
        /// Fills the name combos on the address and photo tabs from the same query. Column 1
        /// becomes the shown text and column 0 the record id that the save handlers send. Each
        /// combo gets its own item object.
        /// </summary>
        private void LoadAgelgayInfoForAddressAndPotoDocuments()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.LoadAgelgayInformationForAddresssAndPhoto();
            // The combos are cleared even when the query returns no rows, so after a reload they
            // list exactly the rows returned.
            cbxAgelgayFullNameForAdress.Items.Clear();
            cbxAgelgayFullNameForPhoto.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayFullNameForAdress.Items.Add(item);
                    RadComboBoxItem item3 = new RadComboBoxItem();
                    item3.Text = dt.Rows[i].ItemArray[1].ToString();
                    item3.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayFullNameForPhoto.Items.Add(item3);

                }
            }
        }
        private void RenderAgelgayLivingKetemaMesetedaderNon()
        {
            lblLivingZone.Text = "ዞን";
        }
        private void RenderAgelgayBirthKetemaMesetedader()
        {
            lblBirthZone.Text = "ክ.ከተማ";
        }
        private void RenderAgelgayBirthKetemaMesetedaderNon()
        {
            lblBirthZone.Text = "ዞን";
        }

        /// <summary>
        /// Rebuilds the three record list boxes from the same query used for the name combos. Each
        /// list is cleared first, so calling this after a save shows the new record without
        /// duplicating the others.
        /// </summary>
        public void FillAgelgayDataFoeachTabListBox()
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.LoadAgelgayInformationForAddresssAndPhoto();
            lbxBasicInformation.Items.Clear();
            lbxAdressInformation.Items.Clear();
            lbxPhotoInformation.Items.Clear();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // A single ListItem object is added to all three list boxes rather than one copy
                // per list.
                ListItem item = new ListItem();
                item.Value = dt.Rows[i].ItemArray[0].ToString();
                item.Text = dt.Rows[i].ItemArray[1].ToString();
                lbxBasicInformation.Items.Add(item);
                lbxAdressInformation.Items.Add(item);
                lbxPhotoInformation.Items.Add(item);
            }
        }
        /// <summary>
        /// Splits the rank lookup rows between two combos by column 1. Rows with "0" go to
        /// cbxMenfesawiMaereg and any other value goes to cbxAlemawiMaereg. For example, a row (7,
        /// "1", name) becomes an item in the second combo with value "7". Column 2 gives the text
        /// in both cases.
        /// </summary>
        public void AddMenfesawiAndAlemawiMaergatItems()
        {
            ZENNORIA.RegistrationController.MaeregController objLocation = new ZENNORIA.RegistrationController.MaeregController();
            DataTable dt = objLocation.LoadMaeregData();
            cbxMenfesawiMaereg.Items.Clear();
            cbxAlemawiMaereg.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    if (dt.Rows[i].ItemArray[1].ToString() == "0")
                    {
                        item.Text = dt.Rows[i].ItemArray[2].ToString();
                        item.Value = dt.Rows[i].ItemArray[0].ToString();
                        cbxMenfesawiMaereg.Items.Add(item);
                    }
                    else
                    {
                        item.Text = dt.Rows[i].ItemArray[2].ToString();
                        item.Value = dt.Rows[i].ItemArray[0].ToString();
                        cbxAlemawiMaereg.Items.Add(item);
                    }

                }
            }
        }
        /// <summary>
        /// Fills the education-level checkbox list (column 0 value, column 1 text). The list is
        /// cleared only when the query returns rows, so an empty result leaves any earlier items in
        /// place.
        /// </summary>
        private void LoadAbnetTemhrtDerejawoch()
        {
            ZENNORIA.RegistrationController.YeabnetTemhrtDerejawochController objLocation = new ZENNORIA.RegistrationController.YeabnetTemhrtDerejawochController();
            DataTable dt = objLocation.LoadAbnetTemhrtDerejawochData();
            // lbxBasicInformation_SelectedIndexChanged later unchecks items by the row count of
            // this same query, so it relies on the list holding exactly these rows.
            if (dt.Rows.Count > 0)
            {
                cbListYetemarutAbnetTimhrtoch.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbListYetemarutAbnetTimhrtoch.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Fills the single education-level combo used in AgelgayBasicData. Unlike the checkbox
        /// list, it is cleared before the row check.
        /// </summary>
        private void LoadAskualaYetimhrtDerejawoch()
        {
            ZENNORIA.RegistrationController.AkualaTemehrtDerejawochContrroller objLocation = new ZENNORIA.RegistrationController.AkualaTemehrtDerejawochContrroller();
            DataTable dt = objLocation.LoadAskualaTemhrtDerejawochData();
            cbxAgelgayAskualaTemhrtDereja.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayAskualaTemhrtDereja.Items.Add(item);
                }
            }
        }
        /// <summary>
        /// Loads the work-section lookup into two combos at once: the one saved with a record and
        /// the department filter used by btnSearch_Click. Each combo receives its own item built
        /// from the same row, so their values match.
        /// </summary>
        private void LoadYesiraZerfoch()
        {
            ZENNORIA.RegistrationController.AgelglotZerfController objLocation = new ZENNORIA.RegistrationController.AgelglotZerfController();
            DataTable dt = objLocation.LoadAgelglotZerfData();
            cbxAgelglotZerfe.Items.Clear();
            cbxDepartmentForSearching.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    RadComboBoxItem item2 = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item2.Text = dt.Rows[i].ItemArray[1].ToString();
                    item2.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelglotZerfe.Items.Add(item);
                    cbxDepartmentForSearching.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Fills the birth and living region combos from one query, with separate item objects per
        /// combo. Choosing a region in either combo fires its own handler, which then loads that
        /// combo's zones.
        /// </summary>
        public void AddRegionListItems()
        {
            ZENNORIA.Registration.RegionController objLocation = new ZENNORIA.Registration.RegionController();
            DataTable dt = objLocation.loadRegonDdata();
            cbxAgelgayLivingRegion.Items.Clear();
            cbxAgelgayBirthRegion.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    RadComboBoxItem item2 = new RadComboBoxItem();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item2.Text = dt.Rows[i].ItemArray[1].ToString();
                    item2.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxAgelgayBirthRegion.Items.Add(item);
                    cbxAgelgayLivingRegion.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Fills the birth zone combo for the chosen region. When zones are found, the birth woreda
        /// combo is cleared as well, because its woredas belonged to the previously selected zone.
        /// If the region has no zones, a single notice item with value "-1" takes the place of the
        /// list, and the woreda combo is left as it was.
        /// </summary>
        public void FillBirthZoneFromSelectedRegion(int regionId)
        {
            ZENNORIA.RegistrationCOntroller.ZoneController objLocation = new ZENNORIA.RegistrationCOntroller.ZoneController();
            DataTable dt = objLocation.loadZoneRegionData(regionId);
            if (dt.Rows.Count > 0)
            {
                cbxAgelgayBirthZone.Items.Clear();
                cbxAgelgayBirthWoreda.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxAgelgayBirthZone.Items.Add(item);
                }
            }
            else
            {
                cbxAgelgayBirthZone.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                cbxAgelgayBirthZone.Items.Add(item);
            }
        }
        /// <summary>
        /// Same as FillBirthZoneFromSelectedRegion, but for the living-address zone and woreda
        /// combos.
        /// </summary>
        public void FillLivingZoneFromSelectedRegion(int regionId)
        {
            ZENNORIA.RegistrationCOntroller.ZoneController objLocation = new ZENNORIA.RegistrationCOntroller.ZoneController();
            DataTable dt = objLocation.loadZoneRegionData(regionId);
            if (dt.Rows.Count > 0)
            {
                cbxAgelgayLivingZone.Items.Clear();
                cbxAgelgayLivingWoreda.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxAgelgayLivingZone.Items.Add(item);
                }
            }
            else
            {
                cbxAgelgayLivingZone.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ክልል ዞን የለም";
                item.Value = "-1";
                cbxAgelgayLivingZone.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills birth woredas for the chosen zone. A zone without woredas gets one notice item
        /// with value "-1". Selecting the "-1" zone notice item therefore calls this with -1, which
        /// normally finds no rows and shows this notice in turn.
        /// </summary>
        public void FillBirthWoredaFromSelectedZone(int zoneId)
        {
            ZENNORIA.RegistrationController.WoredaController objLocation = new ZENNORIA.RegistrationController.WoredaController();
            DataTable dt = objLocation.loadWoredaZoneData(zoneId);
            if (dt.Rows.Count > 0)
            {
                cbxAgelgayBirthWoreda.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxAgelgayBirthWoreda.Items.Add(item);
                }
            }
            else
            {
                cbxAgelgayBirthWoreda.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                cbxAgelgayBirthWoreda.Items.Add(item);
            }
        }

        /// <summary>
        /// Fills living woredas for the chosen zone, following the same steps as
        /// FillBirthWoredaFromSelectedZone.
        /// </summary>
        public void FillLivingWoredaFromSelectedZone(int zoneId)
        {
            ZENNORIA.RegistrationController.WoredaController objLocation = new ZENNORIA.RegistrationController.WoredaController();
            DataTable dt = objLocation.loadWoredaZoneData(zoneId);
            if (dt.Rows.Count > 0)
            {
                cbxAgelgayLivingWoreda.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    cbxAgelgayLivingWoreda.Items.Add(item);
                }
            }
            else
            {
                cbxAgelgayLivingWoreda.Items.Clear();
                RadComboBoxItem item = new RadComboBoxItem();
                item.Text = "በመረጡት ዞን ወረዳ የለም";
                item.Value = "-1";
                cbxAgelgayLivingWoreda.Items.Add(item);
            }
        }

        /// <summary>
        /// The phone grid keeps its rows only in its own rendered items between postbacks. To add a
        /// phone, this method copies every current row into a new table, appends the entered phone,
        /// and rebinds.
        /// </summary>
        private void FillAgelgayPhoneGrid()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PhoneType");
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");

            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                TableCell phoneType = (TableCell)item["PhoneType"];
                TableCell phone = (TableCell)item["Phone"];
                TableCell PhoneTypeId = (TableCell)item["PhoneTypeId"];
                TableCell id = (TableCell)item["Id"];
                dt.Rows.Add(phoneType.Text, phone.Text, PhoneTypeId.Text, id.Text);
            }
            // The appended row stores the type's text for display and its value as the type id.
            // Its Id column is ViewState["Id"]: empty for a new phone, or the id saved by
            // btnEdit_onClick so that an edited phone keeps its stored id. This throws if no phone
            // type is selected, which is why btnAddPhoneAdress_Click checks that first.
            dt.Rows.Add(cbxAgelgayPhoneType.SelectedItem.Text, txtAgelgayPhoneNumber.Text, cbxAgelgayPhoneType.SelectedValue, ViewState["Id"].ToString());
            grvAgelgayPhoneNumber.DataSource = dt;
            grvAgelgayPhoneNumber.DataBind();
        }

        /// <summary>
        /// Adds the entered phone to the grid only when a phone type is chosen and the same number
        /// text is not already in the grid. After a successful add, the inputs and ViewState["Id"]
        /// are reset so the next add counts as a new phone.
        /// </summary>
        protected void btnAddPhoneAdress_Click(object sender, EventArgs e)
        {

            if (cbxAgelgayPhoneType.SelectedItem == null)
            {
                RadNotification1.Text = "መረጃው አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
            else if (!IsAgelgayDataExisist(txtAgelgayPhoneNumber.Text))
            {
                FillAgelgayPhoneGrid();
                ClearAgelgayPhoneData();
            }
            else
            {
                RadNotification1.Text = "The telephon already Entered!";
                RadNotification1.ContentIcon = "Info";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Resets the phone inputs. Clearing ViewState["Id"] here stops the next added phone from
        /// reusing the id of an earlier edited row.
        /// </summary>
        private void ClearAgelgayPhoneData()
        {
            cbxAgelgayPhoneType.ClearSelection();
            txtAgelgayPhoneNumber.Text = String.Empty;
            ViewState["Id"] = "";
        }
        /// <summary>
        /// Moves a grid row back into the inputs for editing. The row's id goes into
        /// ViewState["Id"], and the row is dropped from the grid through ReArangeAgelgayGridRow.
        /// Pressing add again then puts back one row with the same id and the new values, instead
        /// of a second copy.
        /// </summary>
        protected void btnEdit_onClick(object sender, EventArgs e)
        {
            LinkButton lbtn = (LinkButton)sender;
            GridDataItem editedItem = (GridDataItem)lbtn.NamingContainer;
            TableCell phone = (TableCell)editedItem["Phone"];
            TableCell phoneType = (TableCell)editedItem["PhoneTypeId"];
            TableCell id = (TableCell)editedItem["Id"];

            // The combo is set from the hidden PhoneTypeId column, not the shown type text,
            // because combo selection works by value.
            cbxAgelgayPhoneType.SelectedValue = phoneType.Text;
            txtAgelgayPhoneNumber.Text = phone.Text;
            ViewState["Id"] = id.Text;
            editedItem.RemoveChildEditItems();
            ReArangeAgelgayGridRow(editedItem.RowIndex);
        }
        protected void btnEditReference_onClick(object sender, EventArgs e)
        {
        }

        protected void btnClearEmployementData_Click(object sender, EventArgs e)
        {

        }
        protected void btnClearAgelgayYetemarutAbnetTimhrotchEmployementData_Click(object sender, EventArgs e)
        {
            cbListYetemarutAbnetTimhrtoch.ClearSelection();
        }

        /// <summary>
        /// Rebuilds the phone grid without the row at the given index. For example, with rows at
        /// indexes 0, 1 and 2 and index 1, rows 0 and 2 are copied and rebound, and their positions
        /// become 0 and 1.
        /// </summary>
        protected void ReArangeAgelgayGridRow(Int32 index)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("PhoneType");
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");

            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                if (item.RowIndex != index)
                {
                    TableCell phoneType = (TableCell)item["PhoneType"];
                    TableCell phone = (TableCell)item["Phone"];
                    TableCell PhoneTypeId = (TableCell)item["PhoneTypeId"];
                    TableCell id = (TableCell)item["Id"];
                    dt.Rows.Add(phoneType.Text, phone.Text, PhoneTypeId.Text, id.Text);
                }
            }
            grvAgelgayPhoneNumber.DataSource = dt;
            grvAgelgayPhoneNumber.DataBind();

        }

        /// <summary>
        /// Duplicate check for btnAddPhoneAdress_Click. It compares the entered text exactly with
        /// each grid row's Phone cell, so "0911 000" and "0911000" count as different numbers. A
        /// row being edited has already been removed, so re-entering its own number passes.
        /// </summary>
        protected bool IsAgelgayDataExisist(string telephone)
        {
            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                TableCell phone = (TableCell)item["Phone"];
                if (phone.Text == telephone)
                {
                    return true;
                }
            }
            return false;
        }
        protected bool IsReferenceDataExisist(string telephone)
        {
            return false;
        }

        /// <summary>
        /// Resets every birth and living address field, then returns the address tab to save mode.
        /// Zone and woreda items stay loaded; only their selection is cleared.
        /// </summary>
        protected void btnClearBirthData_Click(object sender, EventArgs e)
        {
            cbxAgelgayBirthCountry.ClearSelection();
            cbxAgelgayBirthRegion.ClearSelection();
            cbxAgelgayBirthZone.ClearSelection();
            cbxAgelgayBirthWoreda.ClearSelection();
            txtAgelgayBirthKebele.Text = "";
            cbxAgelgayLivingCountry.ClearSelection();
            cbxAgelgayLivingRegion.ClearSelection();
            cbxAgelgayLivingZone.ClearSelection();
            cbxAgelgayLivingWoreda.ClearSelection();
            txtAgelgayLivingKebele.Text = "";
            txtAgelgayLivingHouseNumber.Text = "";
            RenderSaveAddress();
        }

        protected void btnClearLivingData_Click(object sender, EventArgs e)
        {

        }

        protected void btnClearPhoneData_Click(object sender, EventArgs e)
        {
            ClearAgelgayPhoneData();
        }
        /// <summary>
        /// Uses a city-style zone caption when the selected region's text is exactly one of the two
        /// fixed names, and the zone caption otherwise. It then loads that region's zones. The text
        /// comparison must match the stored region names character for character, including the
        /// double space in the first name.
        /// </summary>
        protected void cbxBirthRegion_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxAgelgayBirthRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxAgelgayBirthRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderAgelgayBirthKetemaMesetedader();
            else
                RenderAgelgayBirthKetemaMesetedaderNon();
            // The region value is the id from column 0 of the region lookup. Convert.ToInt32
            // throws if it is empty or not numeric.
            FillBirthZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayBirthRegion.SelectedValue));
        }

        protected void cbxLivingRegion_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxAgelgayLivingRegion.SelectedItem.Text == "አዲስ  አበባ ከተማ መ/ር" | cbxAgelgayLivingRegion.SelectedItem.Text == "ድሬዳዋ ከተማ መ/ር")
                RenderAgelgayLivingKetemaMesetedader();
            else
                RenderAgelgayLivingKetemaMesetedaderNon();
            FillLivingZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayLivingRegion.SelectedValue));
        }

        /// <summary>
        /// Loads birth woredas for the chosen zone. If the "-1" notice item is the one selected,
        /// the value -1 is passed through to the woreda lookup.
        /// </summary>
        protected void cbxBirthZone_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillBirthWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayBirthZone.SelectedValue));
        }

        protected void cbxLivingZone_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            FillLivingWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayLivingZone.SelectedValue));
        }

        /// <summary>
        /// Saves the photo for the person chosen in the photo tab's name combo. The image bytes
        /// come from Session["photoFile"], which only btnPreview_Click fills, so a preview has to
        /// come before the save. If no preview was made, a null byte array is passed to the
        /// controller.
        /// </summary>
        protected void btnSaveAgelgayInformaton_Click(object sender, EventArgs e)
        {
            if (cbxAgelgayFullNameForPhoto.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                byte[] bytes;
                bytes = (byte[])Session["photoFile"];
                if (objLocation.SaveAgelgayPhotoWithDescription(Convert.ToInt32(cbxAgelgayFullNameForPhoto.SelectedValue), txtAgelgayDescription.Text, bytes))
                {
                    // Clearing the session entry after a successful save means the next save needs
                    // a new preview.
                    Session["photoFile"] = null;
                    RadNotification1.Text = "በትክክል ተመዝግቧል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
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
                RadNotification1.Text = "መረጃው አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Turns a stored date string into the Ethiopian calendar text shown in the date boxes.
        /// Null or empty input returns an empty string without any parsing. Otherwise the string is
        /// parsed with the current culture, formatted as month/day/year, and passed to
        /// DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dc = new DateConverter();
                string g_date = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                string eDate = dc.ConvertToEthiopian2(g_date);
                return eDate;
            }
        }
        /// <summary>
        /// Collects the address tab's values under the key names the address save and update
        /// methods read. Each empty field is sent as null, not as an empty string. Every key is
        /// always present, so the receiving code can index them without checking.
        /// </summary>
        private Dictionary<string, string> AgelgayAddressData()
        {
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(cbxAgelgayBirthCountry.SelectedValue))
                myDict.Add("Agelgay_Yetwuld_Hager", cbxAgelgayBirthCountry.SelectedValue);
            else
                myDict.Add("Agelgay_Yetwuld_Hager", null);
            if (!String.IsNullOrEmpty(cbxAgelgayBirthRegion.SelectedValue))
                myDict.Add("Agelgay_Yetwuld_Kelil", cbxAgelgayBirthRegion.SelectedValue);
            else
                myDict.Add("Agelgay_Yetwuld_Kelil", null);
            if (!String.IsNullOrEmpty(cbxAgelgayBirthZone.SelectedValue))
                myDict.Add("Agelgay_Yetwuld_Zone", cbxAgelgayBirthZone.SelectedValue);
            else
                myDict.Add("Agelgay_Yetwuld_Zone", null);
            if (!String.IsNullOrEmpty(cbxAgelgayBirthWoreda.SelectedValue))
                myDict.Add("Agelgay_Yetwuld_Woreda", cbxAgelgayBirthWoreda.SelectedValue);
            else
                myDict.Add("Agelgay_Yetwuld_Woreda", null);
            if (!String.IsNullOrEmpty(txtAgelgayBirthKebele.Text))
                myDict.Add("Agelgay_Yetwuld_Kebele", txtAgelgayBirthKebele.Text);
            else
                myDict.Add("Agelgay_Yetwuld_Kebele", null);
            if (!String.IsNullOrEmpty(cbxAgelgayLivingCountry.SelectedValue))
                myDict.Add("Agelgay_Menoria_Hager", cbxAgelgayLivingCountry.SelectedValue);
            else
                myDict.Add("Agelgay_Menoria_Hager", null);
            if (!String.IsNullOrEmpty(cbxAgelgayLivingRegion.SelectedValue))
                myDict.Add("Agelgay_Menoria_Kelil", cbxAgelgayLivingRegion.SelectedValue);
            else
                myDict.Add("Agelgay_Menoria_Kelil", null);
            if (!String.IsNullOrEmpty(cbxAgelgayLivingZone.SelectedValue))
                myDict.Add("Agelgay_Menoria_Zone", cbxAgelgayLivingZone.SelectedValue);
            else
                myDict.Add("Agelgay_Menoria_Zone", null);
            if (!String.IsNullOrEmpty(cbxAgelgayLivingWoreda.SelectedValue))
                myDict.Add("Agelgay_Menoria_Woreda", cbxAgelgayLivingWoreda.SelectedValue);
            else
                myDict.Add("Agelgay_Menoria_Woreda", null);
            if (!String.IsNullOrEmpty(txtAgelgayLivingKebele.Text))
                myDict.Add("Agelgay_Menoria_Kebele", txtAgelgayLivingKebele.Text);
            else
                myDict.Add("Agelgay_Menoria_Kebele", null);
            if (!String.IsNullOrEmpty(txtAgelgayLivingHouseNumber.Text))
                myDict.Add("Agelgay_Menoria_House_No", txtAgelgayLivingHouseNumber.Text);
            else
                myDict.Add("Agelgay_Menoria_House_No", null);
            // The record id comes from the address tab's name combo. btnUpdateAdressData_Click
            // uses the list box id for its own checks but sends this dictionary, so the combo must
            // show the same person. lbxAdressInformation_SelectedIndexChanged sets it that way.
            myDict.Add("Id", cbxAgelgayFullNameForAdress.SelectedValue);
            return myDict;
        }
        /// <summary>
        /// Collects the basic tab's values for SaveAgelgayBasicData and UpdateAgelgayBasicData.
        /// Unlike AgelgayAddressData, empty fields are sent as empty strings. The dates stay in the
        /// Ethiopian text typed by the user.
        /// </summary>
        private Dictionary<string, string> AgelgayBasicData()
        {
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(cbxMenfesawiMaereg.SelectedValue))
                myDict.Add("Agelgay_Menfesawi_Maereg", cbxMenfesawiMaereg.SelectedValue);
            else
                myDict.Add("Agelgay_Menfesawi_Maereg", "");
            if (!String.IsNullOrEmpty(cbxAlemawiMaereg.SelectedValue))
                myDict.Add("Agelgay_Alemawi_Maereg", cbxAlemawiMaereg.SelectedValue);
            else
                myDict.Add("Agelgay_Alemawi_Maereg", "");
            if (!String.IsNullOrEmpty(txtAgelgayFirstName.Text))
                myDict.Add("Agelgay_First_Name", txtAgelgayFirstName.Text);
            else
                myDict.Add("Agelgay_First_Name", "");
            if (!String.IsNullOrEmpty(txtAgelgayMiddleName.Text))
                myDict.Add("Agelgay_Middle_Name", txtAgelgayMiddleName.Text);
            else
                myDict.Add("Agelgay_Middle_Name", "");
            if (!String.IsNullOrEmpty(txtAgelgayLastName.Text))
                myDict.Add("Agelgay_Last_Name", txtAgelgayLastName.Text);
            else
                myDict.Add("Agelgay_Last_Name", "");
            if (!String.IsNullOrEmpty(txtAgelgayKirstnaSim.Text))
                myDict.Add("Agelgay_Kirstna_Sim", txtAgelgayKirstnaSim.Text);
            else
                myDict.Add("Agelgay_Kirstna_Sim", "");
            if (!String.IsNullOrEmpty(rbxAgelgayGender.SelectedValue))
                myDict.Add("Agelgay_Gender", rbxAgelgayGender.SelectedValue);
            else
                myDict.Add("Agelgay_Gender", "");
            if (!String.IsNullOrEmpty(txtAgelgayBirthDate.Text))
                myDict.Add("Agelgay_Yetwulid_Zemen", txtAgelgayBirthDate.Text);
            else
                myDict.Add("Agelgay_Yetwulid_Zemen", "");
            if (!String.IsNullOrEmpty(cbxAgelgayAskualaTemhrtDereja.SelectedValue))
                myDict.Add("Agelgay_Yetmhrt_Dereja", cbxAgelgayAskualaTemhrtDereja.SelectedValue);
            else
                myDict.Add("Agelgay_Yetmhrt_Dereja", "");
            if (!String.IsNullOrEmpty(txtEmployementDate.Text))
                myDict.Add("Agelgay_Yekitir_Ken", txtEmployementDate.Text);
            else
                myDict.Add("Agelgay_Yekitir_Ken", "");
            if (!String.IsNullOrEmpty(cbxAgelglotZerfe.SelectedValue))
                myDict.Add("Agelgay_Yesira_Zerf", cbxAgelglotZerfe.SelectedValue);
            else
                myDict.Add("Agelgay_Yesira_Zerf", "");
            if (!String.IsNullOrEmpty(txtAgelgaySalary.Text))
                myDict.Add("Agelgay_Demoz", txtAgelgaySalary.Text);
            else
                myDict.Add("Agelgay_Demoz", "");
            // The user id is read from the session only while the name box shown at load time has
            // text; otherwise an empty string is sent.
            if (txtHRName.Text != "")
                myDict.Add("UserID", Session["UserID"].ToString());
            else
                myDict.Add("UserID", "");
            // "Id" is added only when an entry in the basic list is selected, so a dictionary
            // built with no selection lacks this key.
            if (lbxBasicInformation.SelectedValue != "")
                myDict.Add("Id", lbxBasicInformation.SelectedValue);
            return myDict;
        }
        /// <summary>
        /// Copies the phone grid for saving, keeping the number, the type id and the row id. The
        /// shown type text is left out. Rows that came from a fresh add carry an empty Id.
        /// </summary>
        private DataTable AgelgayPhoneData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Phone");
            dt.Columns.Add("PhoneTypeId");
            dt.Columns.Add("Id");
            foreach (GridDataItem item in grvAgelgayPhoneNumber.MasterTableView.Items)
            {
                TableCell phone = (TableCell)item["Phone"];
                TableCell PhoneTypeId = (TableCell)item["PhoneTypeId"];
                TableCell id = (TableCell)item["Id"];
                dt.Rows.Add(phone.Text, PhoneTypeId.Text, id.Text);
            }
            return dt;
        }

        private Dictionary<string, string> AgelgayPhotoData()
        {
            Dictionary<string, string> myDict = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(txtAgelgayDescription.Text))
                myDict.Add("Agelgay_Description", txtAgelgayDescription.Text);
            else
                myDict.Add("Agelgay_Description", null);
            if (!String.IsNullOrEmpty(imgUpload.PostedFile.ToString()))
            {
                byte[] bytes;
                bytes = null;
                HttpPostedFile file = imgUpload.PostedFile;
                bytes = new byte[file.ContentLength];
                myDict.Add("img", bytes.ToString());
            }
            else
                myDict.Add("img", null);
            return myDict;
        }
        /// <summary>
        /// Builds one row for each checked education level, with the item's value in both columns.
        /// An unchecked list gives an empty table, which is still passed to the save and update
        /// calls.
        /// </summary>
        private DataTable AgelgayAbnetTemhrtoch()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("Name_Id");
            dt.Columns.Add("Name");
            for (int i = 0; i < cbListYetemarutAbnetTimhrtoch.Items.Count; i++)
            {
                if (cbListYetemarutAbnetTimhrtoch.Items[i].Selected)
                {
                    dt.Rows.Add(cbListYetemarutAbnetTimhrtoch.Items[i].Value, cbListYetemarutAbnetTimhrtoch.Items[i].Value);
                }
            }
            return dt;
        }

        /// <summary>
        /// Stores the photo and description for the person chosen in the photo combo through the
        /// same controller call as btnSaveAgelgayInformaton_Click, with the bytes again taken from
        /// Session["photoFile"]. A success also puts the photo tab back into save mode.
        /// </summary>
        protected void btnUpdateAgelgayInformation_Click(object sender, EventArgs e)
        {
            if (cbxAgelgayFullNameForPhoto.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                byte[] bytes;
                bytes = (byte[])Session["photoFile"];
                if (objLocation.SaveAgelgayPhotoWithDescription(Convert.ToInt32(cbxAgelgayFullNameForPhoto.SelectedValue), txtAgelgayDescription.Text, bytes))
                {
                    Session["photoFile"] = null;
                    RadNotification1.Text = "በትክክል ተሻሽሏል!";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    RenderSavePhoto();
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልተሻሻለም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
            else
            {
                RadNotification1.Text = "መረጃው አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Returns true only when the end date falls at least one whole day after the start and the
        /// start is before today. For example, a start of 01/05/1990 and an end of 02/05/1990 after
        /// conversion give 1 day and pass; equal dates give 0 and fail. A parse failure in the
        /// first conversion gives false, which is why callers run this before AreAgesTruth.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        {
            DateConverter dc = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // Both arguments are Ethiopian date strings. They are converted to Gregorian and
            // parsed with en-US rules before subtracting. A text that cannot be parsed gives false.
            TimeSpan ts;
            try
            {
                ts = (Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), culture))).Subtract(Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), culture)));
            }
            catch (Exception)
            {
                return false;
            }

            // "Today" is the UTC date, written as short-date text and read back as midnight, so a
            // start date equal to today fails the strict less-than test.
            if ((Convert.ToInt32(ts.TotalDays) > 0) && (Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), culture)) < Convert.ToDateTime(DateTime.UtcNow.ToString("d"))))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Counts whole years as total days divided by 365 with integer division and requires at
        /// least 18. For example, 6570 days gives 18 and 6569 days gives 17. There is no try block;
        /// the callers reach it only after AreDatesCorrect has parsed the same two dates without
        /// error.
        /// </summary>
        private bool AreAgesTruth(string startDate, string endDate)
        {
            DateConverter dc = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            TimeSpan ts = (Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), culture))).Subtract(Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), culture)));
            int age = Convert.ToInt32(ts.TotalDays) / 365;
            if (age >= 18)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Warns when the birth date is not at least a day before today. Today's date is converted
        /// to Ethiopian first so that both arguments use the calendar AreDatesCorrect expects.
        /// </summary>
        protected void dpAgelgayBirthDate_TextChanged(object sender, EventArgs e)
        {
            if (!AreDatesCorrect(txtAgelgayBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
            {
                RadNotification1.Text = "ያስገቡት የትወልድ ዘመን ትክክል አይደለም";
                RadNotification1.ContentIcon = "deny";
                RadNotification1.Show();
            }
        }
        protected void dpEmployementDate_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the uploaded image into Session["photoFile"] for the later save or update, and
        /// shows it in a one-row grid with the file name. Nothing happens when no file is posted.
        /// Any exception is swallowed, which can leave the session value set while the grid is not
        /// rebound.
        /// </summary>
        protected void btnPreview_Click(object sender, EventArgs e)
        {
            byte[] bytes = null;
            String Imagetype = "";
            if (imgUpload.HasFile)
            {
                Imagetype = imgUpload.FileName.ToString();
                try
                {
                    bytes = imgUpload.FileBytes;
                    Session["photoFile"] = bytes;
                    Imagetype = imgUpload.FileName.ToString();
                    DataTable dt = new DataTable();
                    dt.Columns.Add("ImageName", typeof(string));
                    dt.Columns.Add("employeePhoto", typeof(byte[]));
                    dt.Rows.Add(Imagetype, bytes);
                    gridEmployeePhoto.DataSource = dt;
                    gridEmployeePhoto.DataBind();

                }
                catch (Exception)
                {
                }

            }
        }

        /// <summary>
        /// Moves to another registration page according to the chosen type, from "1" to "5"; "1"
        /// reloads this page. Any other value stays here and shows a notice.
        /// </summary>
        protected void cbxRegistrationType_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            if (cbxRegistrationType.SelectedValue == "1")
                Response.Redirect("AgelgayInformationRegistration.aspx");
            else if (cbxRegistrationType.SelectedValue == "2")
                Response.Redirect("~/Registrations/Allocation/AnnualLeave.aspx");
            else if (cbxRegistrationType.SelectedValue == "3")
                Response.Redirect("EdgetZiwuwur.aspx");
            else if (cbxRegistrationType.SelectedValue == "4")
                Response.Redirect("SinbetMot.aspx");
            else if (cbxRegistrationType.SelectedValue == "5")
                Response.Redirect("~/Registrations/Allocation/SpecialRepresentations.aspx");
            else
            {
                RadNotification1.Text = "Sorry, Under Construction";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Empties every basic-tab input and unchecks all education levels, then returns the tab to
        /// save mode. The selection in the basic list box is left as it is.
        /// </summary>
        private void ClearComponents()
        {
            cbxAlemawiMaereg.ClearSelection();
            cbxMenfesawiMaereg.ClearSelection();
            txtAgelgayFirstName.Text = "";
            txtAgelgayMiddleName.Text = "";
            txtAgelgayLastName.Text = "";
            txtAgelgayFirstName.Text = "";
            txtAgelgayKirstnaSim.Text = "";
            rbxAgelgayGender.ClearSelection();
            txtAgelgayBirthDate.Text = "";
            txtEmployementDate.Text = "";
            cbxAgelgayAskualaTemhrtDereja.ClearSelection();
            cbxAgelglotZerfe.ClearSelection();
            txtAgelgaySalary.Text = "";
            cbListYetemarutAbnetTimhrtoch.ClearSelection();
            RenderSaveBasic();
        }

        protected void btnClearAgelgayYetemarutTemhirt_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }

        /// <summary>
        /// Saves a new basic record after three checks in order. First, the first name, middle
        /// name, salary and work section must all have values. Second, employment must come after
        /// birth, with birth before today. Third, age at employment must be at least 18, with birth
        /// before today's Ethiopian date. On success the list boxes and name combos are reloaded so
        /// the new person can be picked on the other tabs.
        /// </summary>
        protected void btnNext_Click(object sender, EventArgs e)
        {
            // The single & operator evaluates all four tests, which only read control values.
            if (txtAgelgayFirstName.Text != "" & txtAgelgayMiddleName.Text != "" & txtAgelgaySalary.Text != "" & cbxAgelglotZerfe.SelectedValue != "")
            {
                if (AreDatesCorrect(txtAgelgayBirthDate.Text, txtEmployementDate.Text))
                {
                    // AreAgesTruth runs first. It can parse safely here because the outer
                    // AreDatesCorrect has already accepted these same two dates.
                    if (AreAgesTruth(txtAgelgayBirthDate.Text, txtEmployementDate.Text) && AreDatesCorrect(txtAgelgayBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
                    {
                        ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                        if (objLocation.SaveAgelgayBasicData(AgelgayBasicData(), AgelgayAbnetTemhrtoch()))
                        {
                            FillAgelgayDataFoeachTabListBox();
                            LoadAgelgayInfoForAddressAndPotoDocuments();
                            RadNotification2.Text = "በትክክል ተመዝግቧል";
                            RadNotification2.ContentIcon = "Ok";
                            RadNotification2.Show();
                        }
                        else
                        {
                            RadNotification2.Text = "መረጃው አልተመዘገበም";
                            RadNotification2.ContentIcon = "Deny";
                            RadNotification2.Show();
                        }
                    }
                    else
                    {
                        RadNotification2.Text = "ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው! እባክዎትን አስትካክለው ያስገቡ!";
                        RadNotification2.ContentIcon = "Deny";
                        RadNotification2.Show();
                    }
                }
                else
                {
                    RadNotification2.Text = "እባክዎትን ትክክለኛ የትውልድ እና ቅጥር ቀን ያስገቡ";
                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ያስገቡት መረጃ በቂ አይደለም";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        protected void CheckBoxList1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Uses the same checks and save call as btnNext_Click. On success it leaves the page for
        /// the home page instead of reloading the lists.
        /// </summary>
        protected void btnFinishWithBasic_Click(object sender, EventArgs e)
        {
            if (txtAgelgayFirstName.Text != "" & txtAgelgayMiddleName.Text != "" & txtAgelgaySalary.Text != "" & cbxAgelglotZerfe.SelectedValue != "")
            {
                if (AreDatesCorrect(txtAgelgayBirthDate.Text, txtEmployementDate.Text))
                {
                    if (AreAgesTruth(txtAgelgayBirthDate.Text, txtEmployementDate.Text) && AreDatesCorrect(txtAgelgayBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
                    {
                        ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                        if (objLocation.SaveAgelgayBasicData(AgelgayBasicData(), AgelgayAbnetTemhrtoch()))
                        {
                            RadNotification2.Text = "መሰረታዊ መረጃ ብቻ በትክክል ተመዝግቧል";
                            RadNotification2.ContentIcon = "Ok";
                            RadNotification2.Show();
                            Response.Redirect("~/Default.aspx");
                        }
                        else
                        {
                            RadNotification2.Text = "መረጃው አልተመዘገበም";
                            RadNotification2.ContentIcon = "Deny";
                            RadNotification2.Show();
                        }
                    }
                    else
                    {
                        RadNotification2.Text = "ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው! እባክዎትን አስትካክለው ያስገቡ!";
                        RadNotification2.ContentIcon = "Deny";
                        RadNotification2.Show();
                    }
                }
                else
                {
                    RadNotification2.Text = "እባክዎትን ትክክለኛ የትውልድ እና ቅጥር ቀን ያስገቡ";
                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ያስገቡት መረጃ በቂ አይደለም";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        protected void cbxAgelgayPhoneType_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }

        /// <summary>
        /// Saves the address and the phone grid for the person chosen in the address combo, then
        /// leaves for the home page. An empty name selection stops the save with a notice.
        /// </summary>
        protected void btnFinishWithAddress_Click(object sender, EventArgs e)
        {
            if (cbxAgelgayFullNameForAdress.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                if (objLocation.SaveAgelgayAddressData(AgelgayAddressData(), AgelgayPhoneData()))
                {
                    RadNotification3.Text = "አድራሻ መረጃ ብቻ በትክክል ተመዝግቧል";
                    RadNotification3.ContentIcon = "Ok";
                    RadNotification3.Show();
                    Response.Redirect("~/Default.aspx");
                    LoadAgelgayInfoForAddressAndPotoDocuments();
                }
                else
                {
                    RadNotification3.Text = "መረጃው አልተመዘገበም";
                    RadNotification3.ContentIcon = "Deny";
                    RadNotification3.Show();
                }
            }
            else
            {
                RadNotification3.Text = "ስም ባዶ መሆን አይችልም";
                RadNotification3.ContentIcon = "Deny";
                RadNotification3.Show();
            }
        }

        /// <summary>
        /// Saves the address and phones like btnFinishWithAddress_Click but stays on the page and
        /// reloads the name combos afterwards.
        /// </summary>
        protected void btnNextForAddress_Click(object sender, EventArgs e)
        {
            if (cbxAgelgayFullNameForAdress.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                if (objLocation.SaveAgelgayAddressData(AgelgayAddressData(), AgelgayPhoneData()))
                {
                    LoadAgelgayInfoForAddressAndPotoDocuments();
                    RadNotification3.Text = "በትክክል ተመዝግቧል";
                    RadNotification3.ContentIcon = "Ok";
                    RadNotification3.Show();
                }
                else
                {
                    RadNotification3.Text = "መረጃው አልተመዘገበም";
                    RadNotification3.ContentIcon = "Deny";
                    RadNotification3.Show();
                }
            }
            else
            {
                RadNotification3.Text = "ስም ባዶ መሆን አይችልም";
                RadNotification3.ContentIcon = "Deny";
                RadNotification3.Show();
            }
        }

        /// <summary>
        /// Goes back to the first tab. The tab strip and the multipage are set separately so that
        /// the highlighted tab and the shown view stay in step.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            RadTab tab = RadTabStrip1.FindTabByValue("0");
            tab.Selected = true;
            RadMultiPage1.SelectedIndex = 0;
        }
        /// <summary>
        /// Goes back to the address tab, setting both the tab strip and the multipage as
        /// Button1_Click does.
        /// </summary>
        protected void btnBackFromPhoto_Click(object sender, EventArgs e)
        {
            RadTab tab = RadTabStrip1.FindTabByValue("1");
            tab.Selected = true;
            RadMultiPage1.SelectedIndex = 1;
        }

        protected void btnClearAdress_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Loads the selected person's basic record into the basic tab by column position. Columns
        /// 1 and 2 are the two ranks, 3 to 6 the names, 7 the gender, 8 the birth date, 9 the
        /// education level, 10 the employment date, 11 the work section and 12 the salary. The code
        /// assumes the query returns at least one row.
        /// </summary>
        protected void lbxBasicInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            int Id = Convert.ToInt32(lbxBasicInformation.SelectedValue);
            DataTable dt = objLocation.LoaAgelgayInformation(Id);
            if (dt.Rows[0].ItemArray[1].ToString() != "")
                cbxMenfesawiMaereg.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
            else
                cbxMenfesawiMaereg.ClearSelection();
            if (dt.Rows[0].ItemArray[2].ToString() != "")
                cbxAlemawiMaereg.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
            else
                cbxAlemawiMaereg.ClearSelection();
            if (dt.Rows[0].ItemArray[3].ToString() != "") //fname
                txtAgelgayFirstName.Text = dt.Rows[0].ItemArray[3].ToString();
            else
                txtAgelgayFirstName.Text = string.Empty;
            if (dt.Rows[0].ItemArray[4].ToString() != "")
                txtAgelgayMiddleName.Text = dt.Rows[0].ItemArray[4].ToString();
            else
                txtAgelgayMiddleName.Text = string.Empty;
            if (dt.Rows[0].ItemArray[5].ToString() != "")
                txtAgelgayLastName.Text = dt.Rows[0].ItemArray[5].ToString();
            else
                txtAgelgayLastName.Text = string.Empty;
            if (dt.Rows[0].ItemArray[6].ToString() != "")
                txtAgelgayKirstnaSim.Text = dt.Rows[0].ItemArray[6].ToString();
            else
                txtAgelgayKirstnaSim.Text = string.Empty;
            if (dt.Rows[0].ItemArray[7].ToString() != "")
                rbxAgelgayGender.SelectedValue = dt.Rows[0].ItemArray[7].ToString();
            else
                rbxAgelgayGender.ClearSelection();
            // Stored dates are converted back to Ethiopian text, because the validators and the
            // save path expect Ethiopian input in these boxes.
            if (dt.Rows[0].ItemArray[8].ToString() != "")
                txtAgelgayBirthDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
            else
                txtAgelgayBirthDate.Text = string.Empty;
            if (dt.Rows[0].ItemArray[9].ToString() != "")
                cbxAgelgayAskualaTemhrtDereja.SelectedValue = dt.Rows[0].ItemArray[9].ToString();
            else
                cbxAgelgayAskualaTemhrtDereja.ClearSelection();
            if (dt.Rows[0].ItemArray[10].ToString() != "")
                txtEmployementDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
            else
                txtEmployementDate.Text = string.Empty;
            if (dt.Rows[0].ItemArray[11].ToString() != "")
                cbxAgelglotZerfe.SelectedValue = dt.Rows[0].ItemArray[11].ToString();
            else
                cbxAgelglotZerfe.ClearSelection();
            // The salary is copied without the empty check the other fields use, so a null column
            // shows as empty text.
            txtAgelgaySalary.Text = dt.Rows[0].ItemArray[12].ToString();
            ZENNORIA.RegistrationController.YeabnetTemhrtDerejawochController objLocation2 = new ZENNORIA.RegistrationController.YeabnetTemhrtDerejawochController();
            DataTable dt2 = objLocation.LoadAbnetData(Id);
            DataTable AbnetList = objLocation2.LoadAbnetTemhrtDerejawochData();
            // Unchecks all education levels before applying the stored ones, so ticks left from a
            // previous record do not carry over. The loop count comes from a fresh lookup query,
            // so it assumes that query still returns as many rows as the checkbox list holds.
            for (int i = 0; i < AbnetList.Rows.Count; i++)
            {
                cbListYetemarutAbnetTimhrtoch.Items[i].Selected = false;
            }
            if (dt2.Rows.Count > 0)
            {
                for (int i = 0; i < dt2.Rows.Count; i++)
                {
                    for (int j = 0; j < cbListYetemarutAbnetTimhrtoch.Items.Count; j++)
                    {
                        // A stored value selects the checkbox whose value holds the same
                        // education id.
                        if (cbListYetemarutAbnetTimhrtoch.Items[j].Value == dt2.Rows[i].ItemArray[1].ToString())
                        {
                            cbListYetemarutAbnetTimhrtoch.Items[j].Selected = true;
                        }
                    }
                }
            }
            // Switching to update mode enables both the update button and the confirmation letter
            // for this record.
            RenderUpsateBasic();
        }

        /// <summary>
        /// Loads the selected person's address into the address tab and binds the stored phones to
        /// the grid. Columns 13 to 17 hold the birth address, 18 to 23 the living address, and 24
        /// the description. The order of steps matters: the zone combo is filled from the region
        /// before a zone is selected, and the woreda combo is filled from the zone before a woreda
        /// is selected.
        /// </summary>
        protected void lbxAdressInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            int Id = Convert.ToInt32(lbxAdressInformation.SelectedValue);
            DataTable dt = objLocation.LoaAgelgayInformation(Id);
            if (dt.Rows[0].ItemArray[0].ToString() != "")
                cbxAgelgayFullNameForAdress.SelectedValue = dt.Rows[0].ItemArray[0].ToString();
            else
                cbxAgelgayFullNameForAdress.ClearSelection();
            if (dt.Rows[0].ItemArray[13].ToString() != "")
                cbxAgelgayBirthCountry.SelectedValue = dt.Rows[0].ItemArray[13].ToString();
            else
                cbxAgelgayBirthCountry.ClearSelection();
            if (dt.Rows[0].ItemArray[14].ToString() != "")
                cbxAgelgayBirthRegion.SelectedValue = dt.Rows[0].ItemArray[14].ToString();
            else
                cbxAgelgayBirthRegion.ClearSelection();
            // Without this fill, setting the zone value below would find no matching item, because
            // the zone combo holds the zones of whichever region was loaded before.
            if (cbxAgelgayBirthRegion.SelectedValue != "") FillBirthZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayBirthRegion.SelectedValue));
            if (dt.Rows[0].ItemArray[15].ToString() != "")
                cbxAgelgayBirthZone.SelectedValue = dt.Rows[0].ItemArray[15].ToString();
            else
                cbxAgelgayBirthZone.ClearSelection();
            if (cbxAgelgayBirthZone.SelectedValue != "") FillBirthWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayBirthZone.SelectedValue));
            if (dt.Rows[0].ItemArray[16].ToString() != "")
                cbxAgelgayBirthWoreda.SelectedValue = dt.Rows[0].ItemArray[16].ToString();
            else
                cbxAgelgayBirthWoreda.ClearSelection();
            if (dt.Rows[0].ItemArray[17].ToString() != "")
                txtAgelgayBirthKebele.Text = dt.Rows[0].ItemArray[17].ToString();
            else
                txtAgelgayBirthKebele.Text = string.Empty;
            if (dt.Rows[0].ItemArray[18].ToString() != "")
                cbxAgelgayLivingCountry.SelectedValue = dt.Rows[0].ItemArray[18].ToString();
            else
                cbxAgelgayLivingCountry.ClearSelection();
            if (dt.Rows[0].ItemArray[19].ToString() != "")
                cbxAgelgayLivingRegion.SelectedValue = dt.Rows[0].ItemArray[19].ToString();
            else
                cbxAgelgayLivingRegion.ClearSelection();
            if (cbxAgelgayLivingRegion.SelectedValue != "") FillLivingZoneFromSelectedRegion(Convert.ToInt32(cbxAgelgayLivingRegion.SelectedValue));
            if (dt.Rows[0].ItemArray[20].ToString() != "")
                cbxAgelgayLivingZone.SelectedValue = dt.Rows[0].ItemArray[20].ToString();
            else
                cbxAgelgayLivingZone.ClearSelection();
            if (cbxAgelgayLivingZone.SelectedValue != "") FillLivingWoredaFromSelectedZone(Convert.ToInt32(cbxAgelgayLivingZone.SelectedValue));
            if (dt.Rows[0].ItemArray[21].ToString() != "")
                cbxAgelgayLivingWoreda.SelectedValue = dt.Rows[0].ItemArray[21].ToString();
            else
                cbxAgelgayLivingWoreda.ClearSelection();
            if (dt.Rows[0].ItemArray[22].ToString() != "")
                txtAgelgayLivingKebele.Text = dt.Rows[0].ItemArray[22].ToString();
            else
                txtAgelgayLivingKebele.Text = string.Empty;
            if (dt.Rows[0].ItemArray[23].ToString() != "")
                txtAgelgayLivingHouseNumber.Text = dt.Rows[0].ItemArray[23].ToString();
            else
                txtAgelgayLivingHouseNumber.Text = string.Empty;
            // The description box is shared with the photo tab, so loading an address also changes
            // the photo description shown.
            if (dt.Rows[0].ItemArray[24].ToString() != "")
                txtAgelgayDescription.Text = dt.Rows[0].ItemArray[24].ToString();
            else
                txtAgelgayDescription.Text = string.Empty;
            // The grid rows now come from stored phones, so their Id cells hold stored ids.
            // AgelgayPhoneData sends those ids back with any update.
            grvAgelgayPhoneNumber.DataSource = objLocation.LoadAdressData(Convert.ToInt32(lbxAdressInformation.SelectedValue));
            grvAgelgayPhoneNumber.DataBind();
            RenderUpdateAddress();
        }

        /// <summary>
        /// Loads the selected person's name and description into the photo tab, and previews the
        /// stored image from column 30. A database null in that column is DBNull rather than null,
        /// so the check passes and the byte[] cast throws. The catch then empties the preview grid.
        /// </summary>
        protected void lbxPhotoInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            int Id = Convert.ToInt32(lbxPhotoInformation.SelectedValue);
            DataTable dt = objLocation.LoaAgelgayInformation(Id);
            cbxAgelgayFullNameForPhoto.SelectedValue = dt.Rows[0].ItemArray[0].ToString();
            txtAgelgayDescription.Text = dt.Rows[0].ItemArray[24].ToString();
            try
            {
                if (dt.Rows[0].ItemArray[30] != null)
                {
                    byte[] bytes = (byte[])dt.Rows[0].ItemArray[30];
                    // The stored image is kept under its own session key. The save and update
                    // handlers read "photoFile", which only btnPreview_Click sets.
                    Session["employeePhotoFile"] = bytes;
                    DataTable table = new DataTable();
                    table.Columns.Add("imageName", typeof(string));
                    table.Columns.Add("employeePhoto", typeof(byte[]));
                    table.Rows.Add(" ", bytes);
                    gridEmployeePhoto.DataSource = table;
                    gridEmployeePhoto.DataBind();
                }
            }
            catch (Exception)
            {
                gridEmployeePhoto.DataSource = null;
                gridEmployeePhoto.DataBind();
            }
            RenderUpdatePhoto();
        }

        /// <summary>
        /// Chooses an update path by comparing the stored phone count with the grid's row count.
        /// With no stored phones, the address is updated together with the grid phones. With equal
        /// counts, the existing phone rows are changed in place. With different counts, for example
        /// 2 stored and 3 in the grid, the stored phones are removed first and the full grid is
        /// written again.
        /// </summary>
        protected void btnUpdateAdressData_Click(object sender, EventArgs e)
        {
            if (lbxAdressInformation.SelectedValue != "")
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                int id = Convert.ToInt32(lbxAdressInformation.SelectedValue);
                DataTable dt = objLocation.LoadAdressData(id);
                if (dt.Rows.Count == 0)
                {
                    if (objLocation.UpdateAgelgayAddressWithPhone(AgelgayAddressData(), AgelgayPhoneData()))
                    {
                        RadNotification3.Text = "በትክክል ተሻሽሏል";
                        RadNotification3.ContentIcon = "Ok";
                        RadNotification3.Show();
                        FillAgelgayDataFoeachTabListBox();
                        RenderSaveAddress();
                    }
                    else
                    {
                        RadNotification3.Text = "መረጃው አልተሻሻለም ";
                        RadNotification3.ContentIcon = "Deny";
                        RadNotification3.Show();
                    }
                }
                else
                {
                    if (dt.Rows.Count != 0 && dt.Rows.Count == AgelgayPhoneData().Rows.Count)
                    {
                        if (objLocation.UpdateAgelgayAddressWithPhoneChangeInformation(AgelgayAddressData(), AgelgayPhoneData()))
                        {
                            RadNotification3.Text = "በትክክል ተሻሽሏል";
                            RadNotification3.ContentIcon = "Ok";
                            RadNotification3.Show();
                            FillAgelgayDataFoeachTabListBox();
                            RenderSaveAddress();
                        }
                        else
                        {
                            RadNotification3.Text = "መረጃው አልተሻሻለም";
                            RadNotification3.ContentIcon = "Deny";
                            RadNotification3.Show();
                        }
                    }
                    else
                    {
                        // Removing the phones first lets UpdateAgelgayAddressWithadditionalPhone
                        // write the whole grid without leaving older rows behind, whether phones
                        // were added or deleted.
                        objLocation.RemovePhoneAdrees(id);
                        if (objLocation.UpdateAgelgayAddressWithadditionalPhone(AgelgayAddressData(), AgelgayPhoneData()))
                        {
                            RadNotification3.Text = "በትክክል ተሻሽሏል";
                            RadNotification3.ContentIcon = "Ok";
                            RadNotification3.Show();
                            FillAgelgayDataFoeachTabListBox();
                            RenderSaveAddress();
                        }
                        else
                        {
                            RadNotification3.Text = "መረጃው አልተሻሻለም New 2";
                            RadNotification3.ContentIcon = "Deny";
                            RadNotification3.Show();
                        }
                    }
                }
            }
            else
            {
                RadNotification3.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification3.ContentIcon = "Deny";
                RadNotification3.Show();
            }
        }

        /// <summary>
        /// Updates the selected basic record after the same field and date checks as btnNext_Click.
        /// Stored education links are removed before the update so that only the currently checked
        /// levels are saved.
        /// </summary>
        protected void btnUpdateBasicData_Click(object sender, EventArgs e)
        {
            if (lbxBasicInformation.SelectedValue != "")
            {
                if (txtAgelgayFirstName.Text != "" & txtAgelgayMiddleName.Text != "" & txtAgelgaySalary.Text != "" & cbxAgelglotZerfe.SelectedValue != "")
                {
                    if (AreDatesCorrect(txtAgelgayBirthDate.Text, txtEmployementDate.Text))
                    {
                        if (AreAgesTruth(txtAgelgayBirthDate.Text, txtEmployementDate.Text) && AreDatesCorrect(txtAgelgayBirthDate.Text, ChangeToEthiopian(DateTime.UtcNow.ToString("d"))))
                        {
                            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
                            int id = Convert.ToInt32(lbxBasicInformation.SelectedValue);
                            DataTable dt = objLocation.LoadAbnetData(id);
                            if (dt.Rows.Count > 0)
                            {
                                // RemoveAbnetTemhrtoch runs before the update call. If the update
                                // then fails, the old education links are already gone.
                                objLocation.RemoveAbnetTemhrtoch(id);
                            }
                            if (objLocation.UpdateAgelgayBasicData(AgelgayBasicData(), AgelgayAbnetTemhrtoch()))
                            {
                                RadNotification2.Text = "በትክክል ተሻሽሏል";
                                RadNotification2.ContentIcon = "Ok";
                                RadNotification2.Show();
                                FillAgelgayDataFoeachTabListBox();
                                LoadAgelgayInfoForAddressAndPotoDocuments();
                                // After a successful update the form is emptied and returned to
                                // save mode; the list box selection remains.
                                ClearComponents();
                            }
                            else
                            {
                                RadNotification2.Text = "መረጃው አልተሻሻለም ";
                                RadNotification2.ContentIcon = "Deny";
                                RadNotification2.Show();
                            }
                        }
                        else
                        {
                            RadNotification2.Text = "ያስገቡት የትውልድና የቅጥር ቀን ከእውነት የራቀ ነው! እባክዎትን አስትካክለው ያስገቡ!";
                            RadNotification2.ContentIcon = "Deny";
                            RadNotification2.Show();
                        }
                    }
                    else
                    {
                        RadNotification2.Text = "እባክዎትን ትክክለኛ የትውልድ እና ቅጥር ቀን ያስገቡ";
                        RadNotification2.ContentIcon = "Deny";
                        RadNotification2.Show();
                    }
                }
                else
                {
                    RadNotification2.Text = "ይቅርታ ያስገቡት መረጃ በቂ አይደለም";
                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
            }
            else
            {
                RadNotification2.Text = "በመጀመርያ ማሻሻል የሚፈልጉትን ይምረጡ!";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// Puts the photo tab back into save mode and empties the description. The preview grid and
        /// Session["photoFile"] are left unchanged.
        /// </summary>
        protected void btnClearPhoto_Click(object sender, EventArgs e)
        {
            RenderSavePhoto();
            txtAgelgayDescription.Text = string.Empty;
        }

        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the confirmation letter report only when columns 25 and 28 of the letter query
        /// are both "1". The report gets the employee id and today's local date in Ethiopian form.
        /// It assumes a basic list entry is selected and that the query returns a row.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.LoaAgelgayInformationForLetter(Convert.ToInt32(lbxBasicInformation.SelectedValue));
            if (dt.Rows[0].ItemArray[25].ToString() == "1" & dt.Rows[0].ItemArray[28].ToString() == "1")
            {

                ZENNORIA.Confirmations.GenerateRecurimentLetterDesigner rep = new ZENNORIA.Confirmations.GenerateRecurimentLetterDesigner();
                rep.ReportParameters["employeeId"].Value = dt.Rows[0].ItemArray[0].ToString();
                rep.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                // The report viewer is hidden from the first load and is shown here, inside the
                // tooltip opened on the next line.
                rvGenerateRecurimentLetter.Report = rep;
                rvGenerateRecurimentLetter.Visible = true;
                ttForReport.Show();
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ይህን ለመስራት የሚያስችል ሙሉ ምረጃ የለም!";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// Shows the search inputs with their previous values cleared.
        /// </summary>
        protected void btnSearchInformation_Click(object sender, EventArgs e)
        {
            txtNameForSearching.Text = string.Empty;
            cbxDepartmentForSearching.ClearSelection();
            RenderSearchingComponents();
        }

        /// <summary>
        /// Hides the search inputs, then picks one search from what was filled in: name and
        /// department together, name alone, or department alone. If both are empty, nothing is
        /// searched and a notice is shown.
        /// </summary>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            RenderSearchingComponentsNon();
            if (txtNameForSearching.Text != "" & cbxDepartmentForSearching.SelectedValue != "")
                SearchAgelgayInformationWithNameAndDepartment(txtNameForSearching.Text, Convert.ToInt32(cbxDepartmentForSearching.SelectedValue));
            else
                if (txtNameForSearching.Text != "" & cbxDepartmentForSearching.SelectedValue == "")
            {
                SearchAgelgayInformationWithName(txtNameForSearching.Text);
            }
            else
                    if (txtNameForSearching.Text == "" & cbxDepartmentForSearching.SelectedValue != "")
                    SearchAgelgayInformationWithDepartment(Convert.ToInt32(cbxDepartmentForSearching.SelectedValue));
                else
                {
                    RadNotification2.Text = "በመጀመርያ መፈለጊያ ስም ወይም ስራ ዘርፍ ያስገቡ";
                    RadNotification2.ContentIcon = "Ok";
                    RadNotification2.Show();
                }
        }
        /// <summary>
        /// Replaces the rows of the three record list boxes with the employees in the given work
        /// section. An empty result leaves the lists as they were and shows a notice.
        /// </summary>
        private void SearchAgelgayInformationWithDepartment(Int32 department)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.SearchAgelgayInformationWithDepartment(department);
            if (dt.Rows.Count > 0)
            {
                lbxBasicInformation.Items.Clear();
                lbxAdressInformation.Items.Clear();
                lbxPhotoInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxBasicInformation.Items.Add(item);
                    lbxAdressInformation.Items.Add(item);
                    lbxPhotoInformation.Items.Add(item);
                }
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ማግኘት አልተቻለም!";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }
        /// <summary>
        /// Name search. Like the department search, it replaces all three record lists only when
        /// rows are found.
        /// </summary>
        private void SearchAgelgayInformationWithName(string name)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.SearchAgelgayInformationWithName(name);
            if (dt.Rows.Count > 0)
            {
                lbxBasicInformation.Items.Clear();
                lbxAdressInformation.Items.Clear();
                lbxPhotoInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxBasicInformation.Items.Add(item);
                    lbxAdressInformation.Items.Add(item);
                    lbxPhotoInformation.Items.Add(item);
                }
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ማግኘት አልተቻለም!";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }
        /// <summary>
        /// Search that filters on both name and department, and fills the lists the same way as the
        /// other two searches.
        /// </summary>
        private void SearchAgelgayInformationWithNameAndDepartment(string name, Int32 department)
        {
            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController objLocation = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable dt = objLocation.SearchAgelgayInformationWithNameAndDepartment(name, department);
            if (dt.Rows.Count > 0)
            {
                lbxBasicInformation.Items.Clear();
                lbxAdressInformation.Items.Clear();
                lbxPhotoInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxBasicInformation.Items.Add(item);
                    lbxAdressInformation.Items.Add(item);
                    lbxPhotoInformation.Items.Add(item);
                }
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ማግኘት አልተቻለም!";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }
        /// <summary>
        /// The buttons from here to the end leave this page for a lookup maintenance page (regions,
        /// zones, woredas, ranks or work sections), where missing entries can be added. Anything
        /// typed but not saved on this page is lost.
        /// </summary>
        protected void btnOtherBirthRegion_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Region.aspx");
        }
        protected void btnOtherlBirthZone_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Zone.aspx");
        }
        protected void btnOtherBirthWoreda_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Woreda.aspx");
        }

        protected void btnOtherlLivingRegion_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Region.aspx");
        }
        protected void btnOtherlLivingZOne_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Zone.aspx");
        }
        protected void btnOtherLivingWoreda_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Woreda.aspx");
        }
        protected void btnOtherSpritualMaereg_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }
        protected void OtherWorldsMaereg_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }
        protected void btnOtherDeparment_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/AgelglotZerf.aspx");
        }
    }
}
