/*
 * Code-behind for a three-tab registration page: a basic tab with Mushiraw and Mushirit names,
 * phones, Maereg and nationality selections, a date, a church and a priest; a tab of three Misikir
 * name and phone pairs for each side; and a photo tab with two images and a description. Each tab
 * has its own list box of existing records, filled from the same controller query and rebuilt
 * after saves, updates and searches. Picking a record loads its row into that tab's controls and
 * switches that tab's buttons from save mode to update mode. A record starts on the basic tab,
 * because only a basic save reloads the name combos that the Misikir and photo tabs use to attach
 * data to it. Form values go to GabchaRegistrationController as string dictionaries, or, for
 * photos, as byte arrays kept in session between the preview postback and the save postback;
 * results come back as DataTables that are read by column position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data.SqlClient;
using ZENNORIA.RegistrationController;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Administrator;
using ZENNORIA.Certificates_and_Letters;
using Telerik.Web.UI;
   

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class GabchaRegistration : BasePage
    {
        //Loading the page 
        protected void Page_Load(object sender, EventArgs e)
        {
            // The setup runs only on the first GET. On postbacks the list boxes, combos and button
            // states are restored from view state, so the user's current selection is not reset.
            if (!IsPostBack)
            {
                                
                // The search inputs start hidden until the search button shows them.
                RendenderSearchingComponentsNon();
                // The Maereg combos are filled before any record can be selected. Setting
                // SelectedValue on a combo later only works if the item is already in its list.
                AddMenfesawiAndAlemawiMaergatItems();
                FillGabchaInformationFoeachTabListBox();
                // The name combos of the Misikir and photo tabs hold only records that already
                // exist, so a new record needs a basic save before these tabs can use it.
                LoadMushirochInfoForMiskirochAndPoto();
                 

                //Render buttons for there funcitonalities
                RenderSaveBasic();
                // All three tabs start in save mode. Selecting a record from a tab's list box
                // later switches only that tab to update mode.
                RenderSaveMiskioch();
                RenderSavePhoto();
                // This expects the session to hold "UserFullName" when the page is first
                // requested. The name shown here is also what later lets GetMushirochBasicData
                // send the session "UserID".
                txtHRName.Text = Session["UserFullName"].ToString(); 
            }
        }

        //Changing given grigorian date to Ethiopian date
        protected string ChangeToEthiopian(string date)
        {
            // A null or empty input returns an empty string, so a missing date from the database
            // shows as an empty text box instead of throwing.
            if (date == null || date.Equals("")) return "";
            DateConverter dc = new DateConverter();
            // The input is parsed with Convert.ToDateTime, using the current culture, and then
            // reformatted month first. For example, a stored value of 11 Sep 2015 reaches the
            // converter as "09/11/2015".
            string dt = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(dt);

        }


        //Render siuolated button functionalites for basic buttons 
        private void RenderSaveBasic()
        {
            // Save mode: the two buttons that insert a new record are enabled, while update and
            // certificate generation are disabled because no existing record is selected.
            btnSaveAndGoForBasicNext.Enabled = true;
            btnFinishWithBasic.Enabled = true;
            btnUpdateBasicData.Enabled = false;
            btnGenerateCertificate.Enabled = false;
        }

        /// <summary>
        /// Update mode, set after a record is picked from the basic list box. The insert buttons
        /// are disabled so the loaded data can only be sent as an update.
        /// </summary>
        private void RenderUpsateBasic()
        {
            btnSaveAndGoForBasicNext.Enabled = false;
            btnFinishWithBasic.Enabled = false;
            btnUpdateBasicData.Enabled = true;

            // A certificate can be requested only in this mode, because
            // btnGenerateCertificate_Click reads the id from the basic list box selection.
            btnGenerateCertificate.Enabled = true;
        }


        //Render siuolated button functionalites for Miskirch data 
        private void RenderSaveMiskioch()
        {
            // Save mode for the Misikir tab, matching RenderSaveBasic but with no certificate
            // button.
            btnSaveAndGoNextForMiskiroch.Enabled = true;
            btnFinishWithMiskiroch.Enabled = true;
            btnUpdateMiskirochData.Enabled = false;
        }

        private void RenderUpdateMiskioch()
        {
            // Update mode for the Misikir tab, set once a record's Misikir data has been loaded
            // from its list box.
            btnSaveAndGoNextForMiskiroch.Enabled = false;
            btnFinishWithMiskiroch.Enabled = false;
            btnUpdateMiskirochData.Enabled = true;
        }

        //Render siuolated button functionalites for Photo data 
        private void RenderSavePhoto()
        {
            // The photo tab has a single save button and a single update button, and they are
            // always toggled opposite each other.
            btnSaveMushirochPhoto.Enabled = true;
            btnUpdateMushirochPhotoInformation.Enabled = false;
        }

        private void RenderUpdatePhoto()
        {
            // Set after lbxPhotoInformation loads a record, so the photos stored in session are
            // sent as an update, not a new insert.
            btnSaveMushirochPhoto.Enabled = false;
            btnUpdateMushirochPhotoInformation.Enabled = true;
        }

        //Filling listboxes in each Tabs
        public void FillGabchaInformationFoeachTabListBox()
        {
            // One query supplies id and display-text pairs for all three tab list boxes, so the
            // three lists always show the same records.
            GabchaRegistrationController bController = new GabchaRegistrationController();
            DataTable dt = bController.LoadGabchaInformationForEachListBx();

            // All three lists are cleared first, so calling this again after a save or update
            // replaces the items instead of adding duplicates.
            lbxMushirochBasicInformaton.Items.Clear();
            lbxMiskirochInformation.Items.Clear();
            lbxPhotoInformation.Items.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                ListItem li = new ListItem();
                // Column 0 is the record id, which the SelectedIndexChanged handlers pass to
                // Convert.ToInt32. Column 1 is the text the user sees.
                li.Value = (dt.Rows[i].ItemArray[0].ToString());
                li.Text = (dt.Rows[i].ItemArray[1].ToString());

                // The same ListItem instance goes into all three list boxes, so an item built here
                // is shared rather than copied per list.
                lbxMushirochBasicInformaton.Items.Add(li);
                lbxMiskirochInformation.Items.Add(li);
                lbxPhotoInformation.Items.Add(li);
            }
        }

        //Adding through combobox
        public void AddMenfesawiAndAlemawiMaergatItems()
        {

            // Fills three Maereg combos from one lookup table. Column 0 is the value, column 1
            // decides which combos get the row, and column 2 is the display text.
            MaeregController maeregController = new MaeregController();
            DataTable maergatDataTable = new DataTable();
            maergatDataTable = maeregController.LoadMaeregData();

            // The combos are cleared first so a repeated call does not duplicate items.
            cbxMusherawMenfesawiMaereg.Items.Clear();
            cbxMusherawAlemawiMaereg.Items.Clear();
            cbxMushiritAlemawiMaereg.Items.Clear();

            if (maergatDataTable.Rows.Count > 0)
            {
                for (int i = 0; i < maergatDataTable.Rows.Count; i++)
                {
                    // Two separate item objects are made per row, because a row that is not "0" is
                    // added to two combos, and each combo gets its own item.
                    RadComboBoxItem rcbis= new RadComboBoxItem();
                    RadComboBoxItem rcbim = new RadComboBoxItem();

                    // A row whose column 1 is exactly "0" goes only to the Mushiraw Menfesawi
                    // combo, and rcbim stays unused. Any other value, for example "1", puts the
                    // row in both Alemawi combos. For example, rows (5,"0","A") and (6,"1","B")
                    // put A in one combo and B in two.
                    if (maergatDataTable.Rows[i].ItemArray[1].ToString().Equals("0"))
                    {
                        rcbis.Text = maergatDataTable.Rows[i].ItemArray[2].ToString();
                        rcbis.Value = maergatDataTable.Rows[i].ItemArray[0].ToString();
                        cbxMusherawMenfesawiMaereg.Items.Add(rcbis);
                    }
                    else
                    {
                        rcbis.Text = maergatDataTable.Rows[i].ItemArray[2].ToString();
                        rcbis.Value = maergatDataTable.Rows[i].ItemArray[0].ToString();
                        rcbim.Text = maergatDataTable.Rows[i].ItemArray[2].ToString();
                        rcbim.Value = maergatDataTable.Rows[i].ItemArray[0].ToString();

                        cbxMusherawAlemawiMaereg.Items.Add(rcbis);
                        cbxMushiritAlemawiMaereg.Items.Add(rcbim);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the record-name combos of the Misikir and photo tabs with the same id and name
        /// pairs. Besides first load, it is called after a basic save so the new record can be
        /// chosen at once.
        /// </summary>
        private void LoadMushirochInfoForMiskirochAndPoto()
        {
            GabchaRegistrationController gController = new GabchaRegistrationController();
            DataTable dt = gController.LoadMushirochInfoForMiskirochAndPoto();

           
            // Both combos are cleared so records are not listed twice when this is called after a
            // save.
            cbxMushrochFullNameForMiskiroch.Items.Clear();
            cbxMushirochFullNameForPhoto.Items.Clear();

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Each combo gets its own RadComboBoxItem built from the same row, column 1
                    // for the text and column 0 for the id.
                    RadComboBoxItem rcbis = new RadComboBoxItem();
                    rcbis.Text = dt.Rows[i].ItemArray[1].ToString();
                    rcbis.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxMushrochFullNameForMiskiroch.Items.Add(rcbis);

                    RadComboBoxItem rcbim = new RadComboBoxItem();
                    rcbim.Text = dt.Rows[i].ItemArray[1].ToString();
                    rcbim.Value = dt.Rows[i].ItemArray[0].ToString();
                    cbxMushirochFullNameForPhoto.Items.Add(rcbim);
                }
            }

           
        }

        //Getting data to add

        #region Geting Data to add
        private Dictionary<String, String> GetMushirochBasicData()
        {
            // Builds the key and value map that SaveGabchaBasicData and
            // UpdateGabchaBasicInformation receive. Every key is added exactly once on each call,
            // since Dictionary.Add throws on a repeated key, so a new key needs its own single
            // Add.
            Dictionary<string, string> dic = new Dictionary<string, string>();


            // RadComboBox.SelectedValue is read as a string here, and whatever the combo holds at
            // this point is what is stored under the key.
            if (cbxMusherawMenfesawiMaereg.SelectedValue != "" ||
                cbxMusherawMenfesawiMaereg.SelectedValue != null)
                dic.Add("Mushiraw_Menfesawi_Mareg", cbxMusherawMenfesawiMaereg.SelectedValue);
            else
                dic.Add("Mushiraw_Menfesawi_Mareg", "");

            if (cbxMushirawNatonality.SelectedValue != "" ||
                cbxMushirawNatonality.SelectedValue != null)
                dic.Add("Mushiraw_Nationality", cbxMushirawNatonality.SelectedValue);
            else
                dic.Add("Mushiraw_Nationality", "");

            if (cbxMushiritNationality.SelectedValue != "" ||
                cbxMushiritNationality.SelectedValue != null)
                dic.Add("Mushirit_Nationality", cbxMushiritNationality.SelectedValue);
            else
                dic.Add("Mushirit_Nationality", "");

            if (cbxMusherawAlemawiMaereg.SelectedValue != "" ||
                cbxMusherawAlemawiMaereg.SelectedValue != null)
                dic.Add("Mushiraw_Alemawi_Mareg", cbxMusherawAlemawiMaereg.SelectedValue);
            else
                dic.Add("Mushiraw_Alemawi_Mareg", "");

            if (txtMusherawFullName.Text != "" || txtMusherawFullName.Text != null)
                dic.Add("Mushiraw_Full_Name", txtMusherawFullName.Text);
            else
                dic.Add("Mushiraw_Full_Name", "");

            if (txtMusherawPhone.Text != "" || txtMusherawPhone.Text != null)
                dic.Add("Mushiraw_Phone", txtMusherawPhone.Text);
            else
                dic.Add("Mushiraw_Phone", "");

            if (cbxMushiritAlemawiMaereg.SelectedValue != "" ||
                cbxMushiritAlemawiMaereg.SelectedValue != null)
                dic.Add("Mushirit_Alemawi_Mareg", cbxMushiritAlemawiMaereg.SelectedValue);
            else
                dic.Add("Mushirit_Alemawi_Mareg", "");

            if (txtMushiritFullName.Text != "" || txtMushiritFullName.Text != null)
                dic.Add("Mushirit_Full_Name", txtMushiritFullName.Text);
            else
                dic.Add("Mushirit_Full_Name", "");

            if (txtMushiritPhone.Text != "" || txtMushiritPhone.Text != null)
                dic.Add("Mushirit_Phone", txtMushiritPhone.Text);
            else
                dic.Add("Mushirit_Phone", "");

            // The date goes in as the text box shows it. After a record is loaded that is the
            // Ethiopian form from ChangeToEthiopian, and this method does no conversion back.
            if (txtGabchaDate.Text != "" || txtGabchaDate.Text != null)
                dic.Add("Gabcha_Date", txtGabchaDate.Text);
            else
                dic.Add("Gabcha_Date", "");

            if (txtGabchaChurch.Text != "" || txtGabchaChurch.Text != null)
                dic.Add("Gabchaw_Yetekenawenebet_Betechrstian", txtGabchaChurch.Text);
            else
                dic.Add("Gabchaw_Yetekenawenebet_Betechrstian", "");

            if (txtGabchawunYakenawenutKahin.Text != "" || txtGabchawunYakenawenutKahin.Text != null)
                dic.Add("Gabchawun_Yakenawenut_Kahin", txtGabchawunYakenawenutKahin.Text);
            else
                dic.Add("Gabchawun_Yakenawenut_Kahin", "");

            // The user id comes from the session "UserID", not from the displayed name. The
            // displayed name only decides whether a user id or an empty string is sent.
            if (txtHRName.Text != "")
                dic.Add("UserID", Session["UserID"].ToString());
            else
                dic.Add("UserID", "");

            // ListBox.SelectedValue is an empty string when nothing is selected, so a new record
            // carries an empty "Id", while an update carries the id of the record picked in the
            // basic list.
            dic.Add("Id" , lbxMushirochBasicInformaton.SelectedValue);

            return dic;
        }

        private Dictionary<String, String> GetMiskirochData()
        {
            // Builds the Misikir map for SaveGabchaMiskirochData and
            // UpdateGabchaMisikrochInformation. The key names are passed exactly as written,
            // including the two spelled "Mushiit", so any reader of this map must use the same
            // spellings.
            Dictionary<string, string> dic = new Dictionary<string, string>();

            // The record id comes from the Misikir name combo, not from lbxMiskirochInformation.
            // When updating, that combo has already been set from column 0 of the loaded row.
            if (cbxMushrochFullNameForMiskiroch.SelectedValue != "" ||
                cbxMushrochFullNameForMiskiroch.SelectedValue != null)
                dic.Add("Id", cbxMushrochFullNameForMiskiroch.SelectedValue);
            else
                dic.Add("Id", "");


            // Three Misikir name and phone pairs follow for the Mushiraw side, in the order 1, 2,
            // 3.
            if (txtMusherawMesiker1FullName.Text != "" || txtMusherawMesiker1FullName.Text != null)
                dic.Add("Mushiraw_Misikir1_Full_Name", txtMusherawMesiker1FullName.Text);
            else
                dic.Add("Mushiraw_Misikir1_Full_Name", "");

            if (txtMusherawMesiker1Phone.Text != "" || txtMusherawMesiker1Phone.Text != null)
                dic.Add("Mushiraw_Misikir1_Phone", txtMusherawMesiker1Phone.Text);
            else
                dic.Add("Mushiraw_Misikir1_Phone", "");

            if (txtMusherawMesiker2FullName.Text != "" || txtMusherawMesiker2FullName.Text != null)
                dic.Add("Mushiraw_Misikir2_Full_Name", txtMusherawMesiker2FullName.Text);
            else
                dic.Add("Mushiraw_Misikir2_Full_Name", "");

            if (txtMusherawMesiker2Phone.Text != "" || txtMusherawMesiker2Phone.Text != null)
                dic.Add("Mushiraw_Misikir2_Phone", txtMusherawMesiker2Phone.Text);
            else
                dic.Add("Mushiraw_Misikir2_Phone", "");


            if (txtMusherawMesiker3FullName.Text != "" || txtMusherawMesiker3FullName.Text != null)
                dic.Add("Mushiraw_Misikir3_Full_Name", txtMusherawMesiker3FullName.Text);
            else
                dic.Add("Mushiraw_Misikir3_Full_Name", "");

            if (txtMusherawMesiker3Phone.Text != "" || txtMusherawMesiker3Phone.Text != null)
                dic.Add("Mushiraw_Misikir3_Phone", txtMusherawMesiker3Phone.Text);
            else
                dic.Add("Mushiraw_Misikir3_Phone", "");





            // The same three pairs follow for the Mushirit side.
            if (txtMushiritMesiker1FullName.Text != "" || txtMushiritMesiker1FullName.Text != null)
                dic.Add("Mushirit_Misikir1_Full_Name", txtMushiritMesiker1FullName.Text);
            else
                dic.Add("Mushirit_Misikir1_Full_Name", "");

            if (txtMushiritMesiker1Phone.Text != "" || txtMushiritMesiker1Phone.Text != null)
                dic.Add("Mushirit_Misikir1_Phone", txtMushiritMesiker1Phone.Text);
            else
                dic.Add("Mushirit_Misikir1_Phone", "");


            if (txtMushiritMesiker2FullName.Text != "" || txtMushiritMesiker2FullName.Text != null)
                dic.Add("Mushirit_Misikir2_Full_Name", txtMushiritMesiker2FullName.Text);
            else
                dic.Add("Mushirit_Misikir2_Full_Name", "");

            if (txtMushiritMesiker2Phone.Text != "" || txtMushiritMesiker2Phone.Text != null)
                dic.Add("Mushiit_Misikir2_Phone", txtMushiritMesiker2Phone.Text);
            else
                dic.Add("Mushiit_Misikir2_Phone", "");


            if (txtMushiritMesiker3FullName.Text != "" || txtMushiritMesiker3FullName.Text != null)
                dic.Add("Mushirit_Misikir3_Full_Name", txtMushiritMesiker3FullName.Text);
            else
                dic.Add("Mushirit_Misikir3_Full_Name", "");

            if (txtMushiritMesiker3Phone.Text != "" || txtMushiritMesiker3Phone.Text != null)
                dic.Add("Mushiit_Misikir3_Phone", txtMushiritMesiker3Phone.Text);
            else
                dic.Add("Mushiit_Misikir3_Phone", "");


            return dic;
        }

        #endregion

        #region Functionalities

        /// <summary>
        /// The finish with the basic data button event method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFinishWithBasic_Click(object sender, EventArgs e)
        {
             
            // Both full names are required, and all other basic fields may be empty. Failing this
            // check shows the Deny notification and calls the controller neither to save nor to
            // redirect.
            if (txtMusherawFullName.Text != "" &&
                txtMushiritFullName.Text != "")
            {                
                GabchaRegistrationController gController = new GabchaRegistrationController();

                // The save result decides everything that follows. On false the page stays as it
                // is, with the inputs intact, so the user can retry.
                if (gController.SaveGabchaBasicData(GetMushirochBasicData()))
                {
                    // The list boxes are refreshed before leaving, even though the redirect that
                    // follows ends this page.
                    FillGabchaInformationFoeachTabListBox();                    
                    RadNotification2.Text = "በትክክል ተመዝግቧል";
                    RadNotification2.ContentIcon = "Ok";
                    RadNotification2.Show();
                    // Response.Redirect sends the browser to the home page, so this button saves
                    // and leaves without moving on to the Misikir tab.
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
                RadNotification2.Text = "ይቅርታ መረጃው አልተሙላም";
                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// The proceed to the miskiroch tab event method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackFromPhoto_Click(object sender, EventArgs e)
        {
            // The tab strip and the multipage are separate controls, so both are set: selecting
            // the tab alone would not change the visible page, and changing the page alone would
            // leave the wrong tab highlighted.
            RadTab rt = RadTabStrip1.FindTabByValue("1");
            rt.Selected = true;
            RadMultiPage1.SelectedIndex = 1;
        }

        /// <summary>
        /// The finish with the basic data button event method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFinishWithAddress_Click(object sender, EventArgs e)
        {
           
            // Leaves for the home page without saving anything on the current tab.
            Response.Redirect("~/Default.aspx");
        }
        

        /// <summary>
        /// The selecing a member from a listbox to edit thier data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbxMushirochBasicInformaton_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads the full record for the id picked in the basic list. Convert.ToInt32 throws if
            // the selected value is not a number, which the list's column-0 values are meant to
            // prevent.
            GabchaRegistrationController gController = new GabchaRegistrationController();
            DataTable dt = gController.LoadGabchaInformationForUpdate(Convert.ToInt32(lbxMushirochBasicInformaton.SelectedValue));

            // An empty result leaves the controls with their previous values, but the tab still
            // switches to update mode below.
            if (dt.Rows.Count > 0)
            { 
                //Basic data

                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    cbxMusherawMenfesawiMaereg.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else
                    cbxMusherawMenfesawiMaereg.ClearSelection();

                // Each column is mapped to one control by position: 1 to 7 are the two sides'
                // Maereg, names and phones, 8 is the date, and 9 and 10 are the church and the
                // priest. A database null turns into "" through ToString and clears the control.
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    cbxMusherawAlemawiMaereg.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                else
                    cbxMusherawAlemawiMaereg.ClearSelection();

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtMusherawFullName.Text = dt.Rows[0].ItemArray[3].ToString();
                else
                    txtMusherawFullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtMusherawPhone.Text = dt.Rows[0].ItemArray[4].ToString();
                else
                    txtMusherawPhone.Text = string.Empty;

                // Setting SelectedValue only shows a value if the combo contains an item with that
                // value, which is why Page_Load fills the Maereg combos first.
                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    cbxMushiritAlemawiMaereg.SelectedValue = dt.Rows[0].ItemArray[5].ToString();
                else
                    cbxMushiritAlemawiMaereg.ClearSelection();

                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtMushiritFullName.Text = dt.Rows[0].ItemArray[6].ToString();
                else
                    txtMushiritFullName.Text = string.Empty;


                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    txtMushiritPhone.Text = dt.Rows[0].ItemArray[7].ToString();
                else
                    txtMushiritPhone.Text = string.Empty;


                // The stored date is turned into the Ethiopian form before display. For example, a
                // column value of 11 Sep 2015 is passed to the converter as "09/11/2015".
                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtGabchaDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
                else
                    txtGabchaDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    txtGabchaChurch.Text = dt.Rows[0].ItemArray[9].ToString();
                else
                    txtGabchaChurch.Text = string.Empty;

                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtGabchawunYakenawenutKahin.Text = dt.Rows[0].ItemArray[10].ToString();
                else
                    txtGabchawunYakenawenutKahin.Text = string.Empty;

                // Column 26 replaces the logged-in user's name with the name stored on the record,
                // which then decides whether GetMushirochBasicData sends the session "UserID" on
                // update.
                if (dt.Rows[0].ItemArray[26].ToString() != "")
                    txtHRName.Text = dt.Rows[0].ItemArray[26].ToString();
                else
                    txtHRName.Text = string.Empty;

                // Columns 29 and 30 fill the two nationality combos. These sit at the end of the
                // row, after the Misikir and photo columns that the other tabs read.
                if (dt.Rows[0].ItemArray[29].ToString() != "")
                    cbxMushirawNatonality.SelectedValue  = dt.Rows[0].ItemArray[29].ToString();
                else
                    cbxMushirawNatonality.ClearSelection ();

                  if (dt.Rows[0].ItemArray[30].ToString() != "")
                    cbxMushiritNationality.SelectedValue  = dt.Rows[0].ItemArray[30].ToString();
                else
                    cbxMushiritNationality.ClearSelection();


            }
            // This runs whether or not a row was found, enabling the update and certificate
            // buttons for the selected id.
            RenderUpsateBasic();
        }

        
        /// <summary>
        /// Empty handler: clicking the button bound to it runs no code.
        /// </summary>
        protected void btnUpdateAdressData_Click(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Resets the basic-tab inputs and returns the tab to save mode. It does not touch the
        /// nationality combos, txtHRName or the list box selection.
        /// </summary>
        private void ClearBasicData()
        {
            cbxMusherawMenfesawiMaereg.ClearSelection();
            cbxMusherawAlemawiMaereg.ClearSelection();
            txtMusherawFullName.Text = string.Empty;
            txtMusherawPhone.Text = string.Empty;
            cbxMushiritAlemawiMaereg.ClearSelection();
            txtMushiritFullName.Text = string.Empty;
            txtMushiritPhone.Text = string.Empty;
            txtGabchaDate.Text = string.Empty;
            txtGabchaChurch.Text = string.Empty;
            txtGabchawunYakenawenutKahin.Text = string.Empty;

            RenderSaveBasic();
        }

        /// <summary>
        /// The event method for the clear button 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearAgelgayYetemarutTemhirt_Click(object sender, EventArgs e)
        {
            // These are the same steps as ClearBasicData. The two would need to be changed
            // together to keep the clear button and the post-update reset the same.
            cbxMusherawMenfesawiMaereg.ClearSelection();
            cbxMusherawAlemawiMaereg.ClearSelection();
            txtMusherawFullName.Text = string.Empty;
            txtMusherawPhone.Text = string.Empty;
            cbxMushiritAlemawiMaereg.ClearSelection();
            txtMushiritFullName.Text = string.Empty;
            txtMushiritPhone.Text = string.Empty;
            txtGabchaDate.Text = string.Empty;
            txtGabchaChurch.Text = string.Empty;
            txtGabchawunYakenawenutKahin.Text = string.Empty;

            RenderSaveBasic();
        }

        /// <summary>
        /// Proceding to the Miskoroch tab with saving data at Gabcha registration  
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveAndGoForBasicNext_Click(object sender, EventArgs e)
        {
            // The same full-name check as btnFinishWithBasic, but on success the page stays open
            // and moves to the Misikir tab instead of redirecting.
            if (txtMusherawFullName.Text != "" &&
               txtMushiritFullName.Text != "")
            {
                   
                GabchaRegistrationController gController = new GabchaRegistrationController();

                if (gController.SaveGabchaBasicData(GetMushirochBasicData()))
                {
                    // The Misikir and photo name combos are reloaded so the record just saved
                    // appears in them before the user reaches the next tab.
                    LoadMushirochInfoForMiskirochAndPoto();

                    // Tab value "1" and multipage index 1 both point to the Misikir tab, and they
                    // are set together for the reason given in btnBackFromPhoto_Click.
                    RadTab rt = RadTabStrip1.FindTabByValue("1");
                    rt.Selected = true;
                    RadMultiPage1.SelectedIndex = 1;

                    // The list boxes are rebuilt so the new record is also selectable for editing
                    // on all three tabs.
                    FillGabchaInformationFoeachTabListBox();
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
                RadNotification2.Text = "ይቅርታ መረጃው አልተሙላም";

                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// The selecing a member from a listbox to edit thier data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void lbxMiskirochInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This uses LoadGabchaInformation rather than the ...ForUpdate query used by the basic
            // tab. Columns 0 and 11 to 22 are read by position from its first row.
            GabchaRegistrationController gController = new GabchaRegistrationController();
            DataTable dt = gController.LoadGabchaInformation(Convert.ToInt32(lbxMiskirochInformation.SelectedValue));

            if (dt.Rows.Count > 0)
            {
                //Miskiroch data
                if (dt.Rows[0].ItemArray[0].ToString() != "")
                    cbxMushrochFullNameForMiskiroch.SelectedValue = dt.Rows[0].ItemArray[0].ToString();
                else
                    cbxMushrochFullNameForMiskiroch.ClearSelection();

                // Columns 11 to 16 are the Mushiraw Misikir 1 to 3 name and phone pairs, and 17 to
                // 22 are the Mushirit ones, in the same order GetMiskirochData sends them.
                if (dt.Rows[0].ItemArray[11].ToString() != "")
                    txtMusherawMesiker1FullName.Text = dt.Rows[0].ItemArray[11].ToString();
                else
                    txtMusherawMesiker1FullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[12].ToString() != "")
                    txtMusherawMesiker1Phone.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    txtMusherawMesiker1Phone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[13].ToString() != "")
                    txtMusherawMesiker2FullName.Text = dt.Rows[0].ItemArray[13].ToString();
                else
                    txtMusherawMesiker2FullName.Text = string.Empty;
                    
                if (dt.Rows[0].ItemArray[14].ToString() != "")
                    txtMusherawMesiker2Phone.Text = dt.Rows[0].ItemArray[14].ToString();
                else
                    txtMusherawMesiker2Phone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[15].ToString() != "")
                    txtMusherawMesiker3FullName.Text = dt.Rows[0].ItemArray[15].ToString();
                else
                    txtMusherawMesiker3FullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[16].ToString() != "")
                    txtMusherawMesiker3Phone.Text = dt.Rows[0].ItemArray[16].ToString();
                else
                    txtMusherawMesiker3Phone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[17].ToString() != "")
                    txtMushiritMesiker1FullName.Text = dt.Rows[0].ItemArray[17].ToString();
                else
                    txtMushiritMesiker1FullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[18].ToString() != "")
                    txtMushiritMesiker1Phone.Text = dt.Rows[0].ItemArray[18].ToString();
                else
                    txtMushiritMesiker1Phone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[19].ToString() != "")
                    txtMushiritMesiker2FullName.Text = dt.Rows[0].ItemArray[19].ToString();
                else
                    txtMushiritMesiker2FullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[20].ToString() != "")
                    txtMushiritMesiker2Phone.Text = dt.Rows[0].ItemArray[20].ToString();
                else
                    txtMushiritMesiker2Phone.Text = string.Empty;

                if (dt.Rows[0].ItemArray[21].ToString() != "")
                    txtMushiritMesiker3FullName.Text = dt.Rows[0].ItemArray[21].ToString();
                else
                    txtMushiritMesiker3FullName.Text = string.Empty;

                if (dt.Rows[0].ItemArray[22].ToString() != "")
                    txtMushiritMesiker3Phone.Text = dt.Rows[0].ItemArray[22].ToString();
                else
                    txtMushiritMesiker3Phone.Text = string.Empty;

            }
            // As in the basic tab, the switch to update mode happens even when no row came back.
            RenderUpdateMiskioch();
        }

        protected void btnUpdateMiskirochData_Click(object sender, EventArgs e)
        {
            // Two checks run in order: a record must first be picked in the list box, and then
            // both first Misikir names must be filled. Each failure shows its own Deny message.
            if (lbxMiskirochInformation.SelectedValue != "")
            {
                if (txtMusherawMesiker1FullName.Text != "" &&
                    txtMushiritMesiker1FullName.Text != "")
                {
                    
                    GabchaRegistrationController gController = new GabchaRegistrationController();

                    int id = Convert.ToInt32(lbxMiskirochInformation.SelectedValue);
                    // The record to update is named by the "Id" from the Misikir name combo, not
                    // by the list box value converted just above.
                    if (gController.UpdateGabchaMisikrochInformation(GetMiskirochData()))
                    {
                        RadNotification2.Text = "በትክክል ተሻሽሏል";

                        RadNotification2.ContentIcon = "Ok";
                        RadNotification2.Show();

                        // After a successful update, the lists are rebuilt and the Misikir inputs
                        // are cleared, which also returns the tab to save mode.
                        FillGabchaInformationFoeachTabListBox();

                        ClearMiskrochData();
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
                    RadNotification2.Text = "መረጃው አልተሻሻለም፣ መረጃው አልተሟላም";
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
        /// Going back to the basic data tab
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnBackFromMiskiroch_Click(object sender, EventArgs e)
        {
            // Tab value "0" and multipage index 0 are the basic tab, and both are set together so
            // the visible page and the highlighted tab stay in step.
            RadTab rt = RadTabStrip1.FindTabByValue("0");
            rt.Selected = true;
            RadMultiPage1.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the record combo and all twelve Misikir inputs, then restores save mode. Without
        /// the combo reset, a later save would reuse the previous record id.
        /// </summary>
        private void ClearMiskrochData()
        {
            cbxMushrochFullNameForMiskiroch.ClearSelection();
            txtMusherawMesiker1FullName.Text = string.Empty;
            txtMusherawMesiker1Phone.Text = string.Empty;
            txtMusherawMesiker2FullName.Text = string.Empty;
            txtMusherawMesiker2Phone.Text = string.Empty;
            txtMusherawMesiker3FullName.Text = string.Empty;
            txtMusherawMesiker3Phone.Text = string.Empty;
            txtMushiritMesiker1FullName.Text = string.Empty;
            txtMushiritMesiker1Phone.Text = string.Empty;
            txtMushiritMesiker2FullName.Text = string.Empty;
            txtMushiritMesiker2Phone.Text = string.Empty;
            txtMushiritMesiker3FullName.Text = string.Empty;
            txtMushiritMesiker3Phone.Text = string.Empty;

            RenderSaveMiskioch();

        }

        /// <summary>
        /// The claer buttong event method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnClearMiskiroch_Click(object sender, EventArgs e)
        {
            // The clear button and the post-update reset share this one method.
            ClearMiskrochData();
        }
        /// <summary>
        /// Saving new miskiroch data 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnSaveAndGoNextForMiskiroch_Click(object sender, EventArgs e)
        {
            // The only precondition is a chosen record in the name combo, so the Misikir name and
            // phone fields may all be empty when saving.
            if (cbxMushrochFullNameForMiskiroch.SelectedValue != "")
            {
              
                GabchaRegistrationController gController = new GabchaRegistrationController();

                // On success the page moves to the photo tab (tab value "2", multipage index 2).
                // On failure it stays on the Misikir tab with the inputs kept.
                if (gController.SaveGabchaMiskirochData(GetMiskirochData()))
                {
                    RadTab rt = RadTabStrip1.FindTabByValue("2");
                    rt.Selected = true;
                    RadMultiPage1.SelectedIndex = 2;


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
                RadNotification2.Text = "መረጃው አልተሙላም";

                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// Finish buttong event method 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnFinishWithMiskiroch_Click(object sender, EventArgs e)
        {
            // The same check and save as btnSaveAndGoNextForMiskiroch, but a successful save
            // leaves for the home page instead of opening the photo tab.
            if (cbxMushrochFullNameForMiskiroch.SelectedValue != "")
            {
                GabchaRegistrationController gController = new GabchaRegistrationController();

                if (gController.SaveGabchaMiskirochData(GetMiskirochData()))
                {
                    // Response.Redirect ends the response at this point, so the notification set
                    // on the following lines is not what the user sees after a successful save.
                    Response.Redirect("~/Default.aspx");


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
                RadNotification2.Text = "መረጃው አልተሙላም";

                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        protected void btnPreviewMushiraw_Click(object sender, EventArgs e)
        {
            // The uploaded bytes are kept in the session because the FileUpload content is only
            // available on the postback that carries it, while the save happens on a later button
            // click.
            byte[] bytes = null;
            string fileName = "";

            // With no file chosen, nothing changes, and any bytes stored in the session earlier
            // stay there for the next save.
            if (imgUploadMushiraw.HasFile)
            {
                fileName = imgUploadMushiraw.FileName;
                bytes = imgUploadMushiraw.FileBytes;
                Session["mushirawPhotoFile"] = bytes;


                fileName = imgUploadMushiraw.FileName;
                DataTable datatable = new DataTable();
                // The grid is bound to a one-row table with the file name and the raw bytes, so
                // the image shows before anything is written to the database.
                datatable.Columns.Add("MushirawImageName", typeof(string));
                datatable.Columns.Add("MushirawPhoto", typeof(byte[]));
                datatable.Rows.Add(new object[] { fileName, bytes });

                gridMushirawPhoto.DataSource = datatable;
                gridMushirawPhoto.DataBind();
            }

        }

        /// <summary>
        /// The same preview flow as btnPreviewMushiraw_Click, but it uses the Mushirit upload, grid
        /// and session key.
        /// </summary>
        protected void btnPreviewMushirit_Click(object sender, EventArgs e)
        {
            byte[] bytes = null;
            string fileName = "";



            if (imgUploadMushirit.HasFile)
            {
                fileName = imgUploadMushirit.FileName;
                bytes = imgUploadMushirit.FileBytes;
                // Stored under its own session key, so the two photos can be previewed in either
                // order and both reach the save.
                Session["mushiritPhotoFile"] = bytes;

                fileName = imgUploadMushirit.FileName;
                DataTable datatable = new DataTable();
                datatable.Columns.Add("MushiritImageName", typeof(string));
                datatable.Columns.Add("MushiritPhoto", typeof(byte[]));
                datatable.Rows.Add(new object[] { fileName, bytes });

                gridMushiritPhoto.DataSource = datatable;
                gridMushiritPhoto.DataBind();
            }

        }
        /// <summary>
        /// Clears only the description and restores save mode. The previewed photos in the session
        /// and the grids are left as they are.
        /// </summary>
        protected void btnClearPhoto_Click(object sender, EventArgs e)
        {
            txtGabchaDescription.Text = string.Empty;
            RenderSavePhoto();
        }
        protected void btnSaveMushirochPhoto_Click(object sender, EventArgs e)
        {
            // A record must be chosen in the photo tab's name combo. Its value is converted to an
            // int and becomes the record id passed to the controller.
            if (cbxMushirochFullNameForPhoto.SelectedValue != "")
            {
                GabchaRegistrationController gController = new GabchaRegistrationController();

                // Both photos are read from the session. A side that was never previewed or loaded
                // comes back as null and is passed to the controller that way.
                byte[] mushirawPhoto = (byte[])Session["mushirawPhotoFile"];
                byte[] mushiritPhoto = (byte[])Session["mushiritPhotoFile"];
                if (gController.SaveGabchaPhotoWithDescription(Convert.ToInt32(cbxMushirochFullNameForPhoto.SelectedValue),mushirawPhoto
                    , mushiritPhoto, txtGabchaDescription.Text))
                {
                    // The session photos are cleared only after a successful save, so a failed
                    // attempt can be retried without uploading again.
                    Session["mushirawPhotoFile"] = null;
                    Session["mushiritPhotoFile"] = null;
                    // The photo tab uses RadNotification1, while the other tabs use
                    // RadNotification2.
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
        /// Empty handler: changing the photo tab's name combo loads nothing by itself.
        /// </summary>
        protected void cbxMushirochFullNameForPhoto_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }

        /// <summary>
        /// Empty handler: changing the Misikir name combo does not load that record's Misikir data,
        /// which is loaded only from lbxMiskirochInformation.
        /// </summary>
        protected void cbxMushrochFullNameForMiskiroch_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }

        protected void lbxPhotoInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            GabchaRegistrationController gController = new GabchaRegistrationController();
            // Reads the same LoadGabchaInformation row as the Misikir tab. Here the columns used
            // are 0 for the id, 23 and 24 for the photos and 25 for the description.
            DataTable dt = gController.LoadGabchaInformation(Convert.ToInt32(lbxPhotoInformation.SelectedValue));

            if (dt.Rows.Count > 0)
            {
                // Setting the name combo gives the later update its record id.
                cbxMushirochFullNameForPhoto.SelectedValue = dt.Rows[0].ItemArray[0].ToString();

                //Loading the mushiraw pic
                try
                {
                    // A database null usually comes back as DBNull rather than null, so the cast
                    // below can throw. The catch then unbinds the grid and drops the session photo
                    // instead of keeping a stale one.
                    if (dt.Rows[0].ItemArray[23] != null)
                    {
                        byte[] mushirawPhoto = (byte[])dt.Rows[0].ItemArray[23];
                        // The loaded bytes go into the session so that an update with no new
                        // upload sends this stored photo back unchanged.
                        Session["mushirawPhotoFile"] = mushirawPhoto;
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("MushirawImageName", typeof(string));
                        datatable.Columns.Add("MushirawPhoto", typeof(byte[]));
                        datatable.Rows.Add(new object[] { " ", mushirawPhoto });

                        gridMushirawPhoto.DataSource = datatable;
                        gridMushirawPhoto.DataBind();
                    }
                }
                catch(Exception ex)
                {
                   Session["mushirawPhotoFile"] = null;
                   gridMushirawPhoto.DataSource = null;
                    gridMushirawPhoto.DataBind();
                }


                //Loading the Mushriat Pic 
                try
                {
                    // The same load as for the Mushiraw photo, using column 24. Each photo has its
                    // own try block, so a failure on one side does not stop the other.
                    if (dt.Rows[0].ItemArray[24] != null)
                    {
                        byte[] mushiritPhoto = (byte[])dt.Rows[0].ItemArray[24];
                        Session["mushiritPhotoFile"] = mushiritPhoto;
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add("MushiritImageName", typeof(string));
                        datatable.Columns.Add("MushiritPhoto", typeof(byte[]));
                        datatable.Rows.Add(new object[] { " ", mushiritPhoto });

                        gridMushiritPhoto.DataSource = datatable;
                        gridMushiritPhoto.DataBind();
                    }
                }
                catch (Exception ex)
                {
                    Session["mushiritPhotoFile"] = null;
                    gridMushiritPhoto.DataSource = null;
                    gridMushiritPhoto.DataBind();
                }

                // Column 25 is the description. A database null shows as an empty box.
                txtGabchaDescription.Text = dt.Rows[0].ItemArray[25].ToString();

            }
            // The photo tab switches to update mode even if no row was returned.
            RenderUpdatePhoto();
        }

        /// <summary>
        /// Updateing data 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnUpdateBasicData_Click(object sender, EventArgs e)
        {
            // The order of checks matches btnUpdateMiskirochData_Click: first a record must be
            // selected, then both full names must be present.
            if (lbxMushirochBasicInformaton.SelectedValue != "")
            {
                if (txtMusherawFullName.Text != "" &&
                    txtMushiritFullName.Text != "")
                {
                    
                    GabchaRegistrationController gController = new GabchaRegistrationController();

                    int id = Convert.ToInt32(lbxMushirochBasicInformaton.SelectedValue);
                    // The record being updated is named by the "Id" entry, which
                    // GetMushirochBasicData takes from this same list box selection.
                    if (gController.UpdateGabchaBasicInformation(GetMushirochBasicData()))
                    {
                        RadNotification2.Text = "በትክክል ተሻሽሏል";

                        RadNotification2.ContentIcon = "Ok";
                        RadNotification2.Show();

                        // The list is rebuilt so a renamed record shows its new text.
                        // ClearBasicData then returns the tab to save mode, which also disables
                        // the certificate button.
                        FillGabchaInformationFoeachTabListBox();

                        ClearBasicData();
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
                    RadNotification2.Text = "መረጃው አልተሻሻለም፣ መረጃው አልተሟላም";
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

        protected void btnUpdateMushirochPhotoInformation_Click(object sender, EventArgs e)
        {
            if (cbxMushirochFullNameForPhoto.SelectedValue != "")
            {
                GabchaRegistrationController gController = new GabchaRegistrationController();

                byte[] mushirawPhoto = (byte[])Session["mushirawPhotoFile"];
                byte[] mushiritPhoto = (byte[])Session["mushiritPhotoFile"];
                if (gController.UpdateGabchaPhotoInformation(Convert.ToInt32(cbxMushirochFullNameForPhoto.SelectedValue), mushirawPhoto
                    , mushiritPhoto, txtGabchaDescription.Text))
                {
                    Session["mushirawPhotoFile"] = null;
                    Session["mushiritPhotoFile"] = null;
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
        /// Report generatoing 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnGenerateCertificate_Click(object sender, EventArgs e)
        {
            

            // The id comes from the basic list box. The certificate button is only enabled in
            // update mode, which is entered after a selection in that list.
            int id = Convert.ToInt32(lbxMushirochBasicInformaton.SelectedValue);
            GabchaRegistrationController gController = new GabchaRegistrationController();
            // The report query returns its own column layout, separate from the other load
            // methods.
            DataTable dt = gController.LoadGabchaInformationForReportBinding(id);


            DateConverter gcDateToEth = new DateConverter();

            
            // The certificate is built only when column 25 of the report row reads exactly "1".
            // Any other value, including an empty cell, shows the Deny notification.
            if (dt.Rows[0].ItemArray[25].ToString() == "1")
            {
                // The report designer is bound to the whole DataTable and shown in the report
                // viewer. ttForReport.Show() then displays the container that holds it.
                GabchaCertificateDesigner certificate = new GabchaCertificateDesigner();
                this.rvGabchaCertificate.Visible = true;
                certificate.DataSource = dt;
                this.rvGabchaCertificate.Report = certificate;
                ttForReport.Show();
            }
            else
            {
                RadNotification2.Text = "ይቅርታ ይህን ለማድረግ የሚያስችል መርጃ አልተሟላም ";

                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }



         }

        /// <summary>
        /// Empty handler: a change to the church text box runs no code.
        /// </summary>
        protected void txtGabchaChurch_TextChanged(object sender, EventArgs e)
        {

        }


        protected void btnSearchInformation_Click(object sender, EventArgs e)
        {
            // This only shows the search inputs. The search itself runs from btnSearch_Click.
            RendenderSearchingComponents();
        }

        private void RendenderSearchingComponentsNon()
        {
             
            // Hides both name labels, both name boxes and the search button. It runs on first load
            // and after each search that had at least one name.
            lblMushirawName.Visible = false;
            txtMushirawName.Visible = false;

            lblMushirtName.Visible = false;
            txtMushiratName.Visible = false;

            btnSearch.Visible = false;
        }
        private void RendenderSearchingComponents()
        {
            // Shows the same five controls that RendenderSearchingComponentsNon hides.
            lblMushirawName.Visible = true;
            txtMushirawName.Visible = true;

            lblMushirtName.Visible = true;
            txtMushiratName.Visible = true;

            btnSearch.Visible = true;
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            GabchaRegistrationController gController = new GabchaRegistrationController();
            DataTable dt;

            // The branch depends on which name boxes are filled: both names, only the Mushiraw
            // name, or only the Mushirit name each call a different controller search. With
            // neither filled, no search runs and the inputs stay visible.
            if (txtMushirawName.Text != "" && txtMushiratName.Text != "")
            {
                // Results replace the contents of all three list boxes, using the same id and text
                // columns as FillGabchaInformationFoeachTabListBox.
                dt = gController.SearchByBoth(txtMushirawName.Text, txtMushiratName.Text);

                // When no rows match, the lists keep their previous contents and only a
                // notification is shown.
                if (dt.Rows.Count > 0)
                {
                    lbxMushirochBasicInformaton.Items.Clear();
                    lbxMiskirochInformation.Items.Clear();
                    lbxPhotoInformation.Items.Clear();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListItem li = new ListItem();
                        li.Value = (dt.Rows[i].ItemArray[0].ToString());
                        li.Text = (dt.Rows[i].ItemArray[1].ToString());

                        lbxMushirochBasicInformaton.Items.Add(li);
                        lbxMiskirochInformation.Items.Add(li);
                        lbxPhotoInformation.Items.Add(li);
                    }
                }
                else
                {
                    RadNotification2.Text = "ይቅርታ ባስገቡት ስም መርጃ ማግኘት አልተቻለም!";

                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
                // The search inputs are hidden after every search that had a name, whether or not
                // it found records.
                RendenderSearchingComponentsNon();


            }
            else if (txtMushirawName.Text != "" && txtMushiratName.Text == "")
            {
                // The same list rebuild as the two-name branch, searching by the Mushiraw name
                // only.
                dt = gController.SearchByMusheraw(txtMushirawName.Text);

                if (dt.Rows.Count > 0)
                {
                    lbxMushirochBasicInformaton.Items.Clear();
                    lbxMiskirochInformation.Items.Clear();
                    lbxPhotoInformation.Items.Clear();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListItem li = new ListItem();
                        li.Value = (dt.Rows[i].ItemArray[0].ToString());
                        li.Text = (dt.Rows[i].ItemArray[1].ToString());

                        lbxMushirochBasicInformaton.Items.Add(li);
                        lbxMiskirochInformation.Items.Add(li);
                        lbxPhotoInformation.Items.Add(li);
                    }
                }
                else
                {
                    RadNotification2.Text = "ይቅርታ ባስገቡት ስም መርጃ ማግኘት አልተቻለም!";

                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
                RendenderSearchingComponentsNon();
            }
            else if (txtMushirawName.Text == "" && txtMushiratName.Text != "")
            {
                // The same list rebuild again, searching by the Mushirit name only.
                dt = gController.SearchByMushirit(txtMushiratName.Text);

                if (dt.Rows.Count > 0)
                {
                    lbxMushirochBasicInformaton.Items.Clear();
                    lbxMiskirochInformation.Items.Clear();
                    lbxPhotoInformation.Items.Clear();

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        ListItem li = new ListItem();
                        li.Value = (dt.Rows[i].ItemArray[0].ToString());
                        li.Text = (dt.Rows[i].ItemArray[1].ToString());

                        lbxMushirochBasicInformaton.Items.Add(li);
                        lbxMiskirochInformation.Items.Add(li);
                        lbxPhotoInformation.Items.Add(li);
                    }
                }
                else
                {
                    RadNotification2.Text = "ይቅርታ ባስገቡት ስም መርጃ ማግኘት አልተቻለም!";

                    RadNotification2.ContentIcon = "Deny";
                    RadNotification2.Show();
                }
                RendenderSearchingComponentsNon();
            }
            else
            {
                // Both boxes are empty, so no search is run and the search controls stay visible
                // for another attempt.
                RadNotification2.Text = "መጀመርያ መፈለጊያ ስም ያስገቡ";

                RadNotification2.ContentIcon = "Deny";
                RadNotification2.Show();
            }
        }

        /// <summary>
        /// Leaves for the Maereg lookup page. Any unsaved input on this page is not carried over by
        /// the redirect.
        /// </summary>
        protected void btnMushirawMenfesawiMaereg_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");

        }

        /// <summary>
        /// Goes to the same lookup page as the Menfesawi button.
        /// </summary>
        protected void btnMushirawAlemawiMaereg_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }

        /// <summary>
        /// Also goes to the Maereg lookup page. The Maereg combos are only filled again when this
        /// page is next loaded without a postback.
        /// </summary>
        protected void btnMushiritMenfesawiMaereg_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Maereg.aspx");
        }

        #endregion
    }
}
