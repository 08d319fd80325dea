/*
 * Drives a Web Forms page that records asset transactions of four kinds (transaction type values 1
 * to 4), either for items or, under quse type 1, for entries in a house list, and lists saved
 * transactions so they can be edited. The first request fills the region, quse type and
 * transaction lists and stamps today's date in Ethiopian form; later postbacks rely on view state
 * and run through event handlers. Choosing a transaction type reshapes the form, and choosing a
 * quse type refills the item or house combo. Choosing an entry splits its text at '|' into name
 * and code, then looks up stock and prices. Send and update build one key-value dictionary from
 * the controls and hand it to the transaction controller. Picking a saved transaction copies its
 * columns back into the controls and switches the buttons to edit mode, which also unlocks the
 * permission letter report.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Web.UI.HtmlControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.Certificates_and_Letters;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class  Asset_Wuset_Kiray_Sitota_SHiyach : Administrator.BasePage
    { 
        /// <summary>
        /// Setup runs only on the first request, because every control keeps its items and text
        /// across postbacks in view state; repeating it would wipe user input and selections. The
        /// transaction list is filled twice here, once inside RenderSave and once directly.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderSave();
                RenderUnconfirnedCopmponentsNon();
                AddRegionListItems();
                FillTransactionInformation();
                RenderUnconfirmedButtonsNon();
                LoadQuseTypeNames();
                RefreshConfirmedAssetConfirmationListBox();
                RenderWuset(); 
                // DateTime.UtcNow.ToString("d") gives a short date in the server culture, and
                // ChangeToEthiopian parses it back in that same culture, so the round trip keeps
                // the day and drops the time. If the conversion fails, the box receives null and
                // shows as empty.
                txtRequestedDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Throws a NullReferenceException if the session has no UserFullName entry. Later,
                // TransactionData uses whether this box has text to decide whether the session
                // user id is stored as the receiver.
                txtRequestRecieverSKNAme.Text = Session["UserFullName"].ToString();
                // The report viewer stays hidden until btnGenerateConfirmationLetter_Click assigns
                // it a report.
                rvPermissionLetter.Visible = false;
            }
        }
        private void RenderUnconfirmedButtons()
        {
        }
        private void RenderUnconfirmedButtonsNon()
        {
        }
        private void GateCurrentDate()
        {

        }
        /// <summary>
        /// Fills the quse type combo, taking the value from column 0 and the text from column 1 of
        /// each row; clearing first keeps a repeated call from duplicating items. The chosen value
        /// later drives cbxQusType_SelectedIndexChanged1, where value "1" switches the form to the
        /// house combo.
        /// </summary>
        public void LoadQuseTypeNames()
        {
            QuseTypeNameController quseTypeController = new QuseTypeNameController();
            DataTable quseTypeNameData = quseTypeController.LoadQuseTypeNameData();

            cbxQusType.Items.Clear();
            for (int i = 0; i < quseTypeNameData.Rows.Count; i++)
            {
                Telerik.Web.UI.RadComboBoxItem addAgelgayType = new Telerik.Web.UI.RadComboBoxItem();
                addAgelgayType.Value = quseTypeNameData.Rows[i].ItemArray[0].ToString();
                addAgelgayType.Text = quseTypeNameData.Rows[i].ItemArray[1].ToString();
                cbxQusType.Items.Add(addAgelgayType);
            }
        }
       
        /// <summary>
        /// Switches the form to the house layout used when quse type "1" is chosen. The house combo
        /// replaces the item combo, and the quantity, stock and returning-date fields are hidden;
        /// house entries also skip the stock and date checks in btnSendKirayWuset_Click. It
        /// overwrites the start-date label that the transaction-type render methods set.
        /// </summary>
        private void RenderKirayBetInformation()
        {
            cbxHouseNameAndCode.Visible = true;

            lblRequestedQuantity.Visible = false;
            txtRequestedAmount.Visible = false;
            lblCurrentAmount.Visible = false;
            txtCurrentAmount.Visible = false;

            lblStartDate.Text = "ኪራይ የሚጀምርበት ቀን";

            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            imgReturningDate.Visible = false;

            cbxQuseNameAndCode.Visible = false;
        }
        /// <summary>
        /// Restores the item layout for every quse type other than "1". It shows again only what
        /// RenderKirayBetInformation hid, apart from the returning-date row and the start-date
        /// label. Those stay as they are until a transaction-type render method runs again.
        /// </summary>
        private void RenderKirayBetInformationNon()
        {
            cbxHouseNameAndCode.Visible = false;

            lblRequestedQuantity.Visible = true;
            txtRequestedAmount.Visible = true;
            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            cbxQuseNameAndCode.Visible = true;
        }
        private void RenderUnconfirnedCopmponentsNon()
        {
        }
        private void RenderUnconfirnedSitota()
        {
            
        }
        private void RenderUnconfirnedWuset()
        { 

        }


        private void RefreshConfirmedAssetConfirmationListBox()
        {
        }
        /// <summary>
        /// New-entry mode: only Send is enabled, while update and the letter work on a transaction
        /// picked from lbxAssetKirayWusetInformation; RenderUpdate sets the opposite state. It also
        /// refills that list, so every caller gets a fresh list as a side effect.
        /// </summary>
        private void RenderSave()
        {
            btnSendKirayWuset.Enabled = true;
            btnUpdateKirayWuset.Enabled = false;
            btnGenerateConfirmationLetter.Enabled = false;
            FillTransactionInformation();
            
        }
        /// <summary>
        /// Edit mode, set after a saved transaction is loaded into the form. Send is disabled, so a
        /// loaded record goes back only through update, whose dictionary carries the list's
        /// selected id.
        /// </summary>
        private void RenderUpdate()
        {
            btnSendKirayWuset.Enabled = false;
            btnUpdateKirayWuset.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        /// <summary>
        /// Layout for transaction type 2: no returning date and no price fields, only the receiver
        /// labels and a start-date caption. Each of the four type layouts sets the same group of
        /// controls, so whichever ran last fully defines the returning-date row and the three price
        /// rows.
        /// </summary>
        private void RenderSitota()
        {
            lblCustomerFullName.Text = "የተቀባይ ሙሉ ስም";
            lblCustomerInformation.Text ="የተቀባይ መረጃ መመዝገቢያ";
            lblCustomerFullName.Visible = true ;  
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            imgReturningDate.Visible = false;             
            
            lblStartDate.Text ="የተሰጠበት ቀን";
            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;
            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;
            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;
        }
        /// <summary>
        /// Layout for transaction type 1, also applied on first load. The returning date is shown,
        /// matching send's rule that types 1 and 3 need both dates, and all price fields stay
        /// hidden.
        /// </summary>
        private void RenderWuset()
        {
            lblCustomerFullName.Text = "የተዋሽ ሙሉ ስም";
            lblCustomerInformation.Text = "የተዋሽ መረጃ መመዝገቢያ";
            lblCustomerFullName.Visible = true;

            lblReturningDate.Visible = true;
            txtReturningDate.Visible = true;
            imgReturningDate.Visible = true;
            lblStartDate.Text = "የተዋሰበት  ቀን";
            
            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;
            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;
            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;
        }
        /// <summary>
        /// Layout for transaction type 3, and also the one left after ClearTransactionComponents.
        /// The returning date and the daily and monthly rent prices are visible, and the selling
        /// price is hidden.
        /// </summary>
        private void RenderKiray()
        {
            lblCustomerFullName.Text = "የተከራይ ሙሉ ስም";
            lblCustomerInformation.Text = "የተከራይ መረጃ መመዝገቢያ";
            lblCustomerFullName.Visible = true;
            lblReturningDate.Visible = true;  
            txtReturningDate.Visible = true;
            imgReturningDate.Visible = true;
            lblStartDate.Text ="የተከራየበት   ቀን";
            lblDailyRentPrice.Visible = true;
            txtDailyRentPrice.Visible = true;
            lblMonthlyRentPrice.Visible = true;
            txtMonthlyRentPrice.Visible = true;
            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;
        }
        /// <summary>
        /// Layout for transaction type 4: the selling price is the only price shown, and the
        /// returning date is hidden.
        /// </summary>
        private void RenderShiyach()
        {
            lblCustomerFullName.Text = "የገዢ ሙሉ ስም";
            lblCustomerInformation.Text = "የገዢ መረጃ መመዝገቢያ";
            lblCustomerFullName.Visible = true;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            imgReturningDate.Visible = false;
            lblStartDate.Text ="የተሸጠበት ቀን";
            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;
            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;
            lblSallingPrice.Visible = true;
            txtSallingPrice.Visible = true;

        }
        
        /// <summary>
        /// Loads regions, using the id in column 0 as value and the name in column 1 as text. Zones
        /// are not loaded here. They arrive only when a region is picked in
        /// cbxRegion_SelectedIndexChanged, or when a saved transaction is loaded in
        /// lbxAssetKirayWusetInformation_SelectedIndexChanged1.
        /// </summary>
        private void AddRegionListItems()
        {
            Registration.RegionController region = new Registration.RegionController();
            DataTable theRegion = region.loadRegonDdata();
            cbxRegion.Items.Clear();
            if (theRegion.Rows.Count > 0)
            {
                for (int i = 0; i < theRegion.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem addRegion = new Telerik.Web.UI.RadComboBoxItem();
                    addRegion.Text  = theRegion.Rows[i].ItemArray[1].ToString();
                    addRegion.Value = theRegion.Rows[i].ItemArray[0].ToString();
                    cbxRegion.Items.Add(addRegion);
                }
            }
        }

        /// <summary>
        /// Callers pass the earlier date first: (start, returning) when the returning date changes
        /// and (requested, start) when the requested date changes. A false result therefore means
        /// the second date falls before the first.
        /// </summary>
        private bool AreDatesCorrect(string startDate, string endDate)
        { 
            DateConverter converter = new DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);

            // Both Ethiopian-calendar strings are converted to Gregorian and parsed as en-US
            // dates. Equal dates count as correct, so a start and end on the same day pass.
            // An empty text leaves nothing to compare and passes; an unparsable one throws.
            if (string.IsNullOrEmpty(startDate) || string.IsNullOrEmpty(endDate))
                return true;
            // Each side is parsed as en-US, printed in the server culture and reparsed by
            // Convert.ToDateTime in that same culture, so the compared values carry the dates the
            // converter returned; the test is end >= start.
            if (Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(endDate), culture).ToString()) >= Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(startDate), culture).ToString()))
                return true ;
            else 
                return false ;

            
        }
        private bool IsCorrectDateWithCurrentDate(string enteredDate)
        {
            DateConverter converter = new DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);

            TimeSpan value;
            DateTime inDate = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(enteredDate), culture));
            value = inDate.Subtract(Convert.ToDateTime(DateTime.UtcNow.ToString("d")));

            if (Convert.ToInt32(value.TotalDays) >= 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Fills the item combo with items of the given quse type, keeping only those for which the
        /// estimated price query returns a row; it is used for transaction types 3 and 4. Text is
        /// taken from column 1 unchanged, and the selection handlers split it at '|' and read index
        /// 1 as the code. For example, 5 items of which 2 have a price row leave 2 entries and
        /// counter at 2. If counter stays 0, the combo is left empty and a deny notice is shown.
        /// </summary>
        private void LoadKirayAndSalesQuse(int type)
        {
            RegistrationControllers.AssetControllers.QusaquseInformationController quseInformationController = new RegistrationControllers.AssetControllers.QusaquseInformationController();
            DataTable quse = quseInformationController.LoadAssetNameAndCodWithType(type);

            AssetPriceMaintinanceController priceMaintainace; 

            int counter = 0;
            cbxQuseNameAndCode.Items.Clear();
            for (int i = 0; i <quse.Rows.Count; i++)
            {
                priceMaintainace = new AssetPriceMaintinanceController();
                // A new price controller is created and queried for every row, so n items cost n
                // price lookups. Convert.ToInt32 throws on a non-numeric id in column 0. A row
                // counts as priced whenever the query returns at least one row, whatever its
                // values.
                DataTable priceData = priceMaintainace.CheckEstimatedAssetPrice(Convert.ToInt32( quse.Rows[i].ItemArray[0].ToString()));
                if (priceData.Rows.Count != 0)
                {
                    Telerik.Web.UI.RadComboBoxItem addAssetCode = new Telerik.Web.UI.RadComboBoxItem();
                    addAssetCode.Value = quse.Rows[i].ItemArray[0].ToString();
                    addAssetCode.Text = quse.Rows[i].ItemArray[1].ToString();
                    cbxQuseNameAndCode.Items.Add(addAssetCode);
                    counter = counter + 1;    
                }
                
            }
            if (counter == 0)
            {
                RadNotification1.Text = "ይቅርታ በተመረጠው ቁስ አይነት የሚከራይ/የሚሸጥ የለም ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Applies the same price filter as LoadKirayAndSalesQuse to houses that the house
        /// controller reports as unrented, using the house price check. It is reached only for quse
        /// type "1" with transaction type "3". If no house has a price row, the combo is empty and
        /// a deny notice appears.
        /// </summary>
        private void LoadUnRentedHouseInformation()
        {
            RegistrationControllers.AssetControllers.HouseController houseController = new RegistrationControllers.AssetControllers.HouseController();
            DataTable houseInformation = houseController.LoadUnRentedHouseInformation();

            AssetPriceMaintinanceController priceMaintainace;

            int counter = 0;
            cbxHouseNameAndCode.Items.Clear();
            for (int i = 0; i < houseInformation.Rows.Count; i++)
            {
                priceMaintainace = new AssetPriceMaintinanceController();
                DataTable priceData = priceMaintainace.CheckEstimatedHousetPrice(Convert.ToInt32(houseInformation.Rows[i].ItemArray[0].ToString()));
                if (priceData.Rows.Count != 0)
                {
                    Telerik.Web.UI.RadComboBoxItem addAssetCode = new Telerik.Web.UI.RadComboBoxItem();
                    addAssetCode.Value = houseInformation.Rows[i].ItemArray[0].ToString();
                    addAssetCode.Text = houseInformation.Rows[i].ItemArray[1].ToString();
                    cbxHouseNameAndCode.Items.Add(addAssetCode);
                    counter = counter + 1;
                }

            }
            if (counter == 0)
            {
                RadNotification1.Text = "ይቅርታ የሚከራይ ቤት የለም ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Loads every house, with no price filter and no notice when none exist. The text joins
        /// column 1 with itself around '|', so cbxHouseNameAndCode_SelectedIndexChanged finds both
        /// a name part and a code part, each holding the column 1 value.
        /// </summary>
        private void LoadNormalHousesInformation()
        {
            RegistrationControllers.AssetControllers.HouseController houseController = new RegistrationControllers.AssetControllers.HouseController();
            DataTable houseInformation = houseController.LoadHousData(); 
             
            cbxHouseNameAndCode.Items.Clear();
            for (int i = 0; i < houseInformation.Rows.Count; i++)
            {
                Telerik.Web.UI.RadComboBoxItem addAssetCode = new Telerik.Web.UI.RadComboBoxItem();
                addAssetCode.Value = houseInformation.Rows[i].ItemArray[0].ToString();
                addAssetCode.Text = houseInformation.Rows[i].ItemArray[1].ToString()  + "|" + houseInformation.Rows[i].ItemArray[1].ToString(); 
                cbxHouseNameAndCode.Items.Add(addAssetCode);
                 
            }
        } 
        /// <summary>
        /// Refills the saved-transaction list, using the id in column 0 as value and column 1 as
        /// display text. The list is cleared only when rows come back, so an empty result leaves
        /// the previous items in place.
        /// </summary>
        private void FillTransactionInformation()
        {
            RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller loaduUnconfirmedTransactionController = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable unconfirntedTransaction = loaduUnconfirmedTransactionController.LoadTransactionInformation();
            if (unconfirntedTransaction.Rows.Count > 0)
            {
                lbxAssetKirayWusetInformation.Items.Clear();
                for (int i = 0; i < unconfirntedTransaction.Rows.Count; i++)
                {
                    ListItem unconfirmedTransactionListItem = new ListItem();
                    unconfirmedTransactionListItem.Text = unconfirntedTransaction.Rows[i].ItemArray[1].ToString();
                    unconfirmedTransactionListItem.Value = unconfirntedTransaction.Rows[i].ItemArray[0].ToString();
                    lbxAssetKirayWusetInformation.Items.Add(unconfirmedTransactionListItem);
                }
            }

        }

        /// <summary>
        /// Loads the woredas of a zone into cbxWoreda. With no rows it leaves a single placeholder
        /// whose value is "-1". If that placeholder is selected, "-1" goes into TransactionData as
        /// the woreda.
        /// </summary>
        public void WoredaFromSelectedZone(int zoneId)
        {
            RegistrationController.WoredaController woreda = new RegistrationController.WoredaController();
            DataTable theWoreda = woreda.loadWoredaZoneData(zoneId);
            if (theWoreda.Rows.Count > 0)
            {
                cbxWoreda.Items.Clear();
                for (int i = 0; i < theWoreda.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem addWoreda = new Telerik.Web.UI.RadComboBoxItem();
                    addWoreda.Value = theWoreda.Rows[i].ItemArray[0].ToString();
                    addWoreda.Text = theWoreda.Rows[i].ItemArray[1].ToString();
                    cbxWoreda.Items.Add(addWoreda);
                }
            }
            else
            {
                cbxWoreda.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem addWoreda = new Telerik.Web.UI.RadComboBoxItem();
                addWoreda.Text = "በመረጡት ዞን ወረዳ የለም";
                addWoreda.Value = "-1";
                cbxWoreda.Items.Add(addWoreda);
            }
        }
        /// <summary>
        /// Follows the same pattern one level up: the zones of a region, or a "-1" placeholder. The
        /// woreda combo is not touched, so it keeps the woredas of the previously chosen zone until
        /// a zone is picked. Picking the placeholder zone calls WoredaFromSelectedZone(-1).
        /// </summary>
        public void ZoneFromSelectedRegion(int regionId)
        {
            RegistrationCOntroller.ZoneController zone = new RegistrationCOntroller.ZoneController();
            DataTable theZone = zone.loadZoneRegionData(regionId);
            if (theZone.Rows.Count > 0)
            {
                cbxZone.Items.Clear();
                for (int i = 0; i < theZone.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem addZone = new Telerik.Web.UI.RadComboBoxItem();
                    addZone.Value = theZone.Rows[i].ItemArray[0].ToString();
                    addZone.Text = theZone.Rows[i].ItemArray[1].ToString();
                    cbxZone.Items.Add(addZone);
                }
            }
            else
            {
                cbxZone.Items.Clear();
                Telerik.Web.UI.RadComboBoxItem addZone = new Telerik.Web.UI.RadComboBoxItem();
                addZone.Text = "በመረጡት ክልል ዞን የለም";
                addZone.Value = "-1" ;
                cbxZone.Items.Add(addZone);
            }
        }
        /// <summary>
        /// Resets the entry controls after a save or update and when the clear button is pressed.
        /// Only the controls listed here are reset; the asset name and code boxes, the price boxes
        /// and the item and house combos keep their content. The requested date is emptied and not
        /// restamped the way Page_Load does it. RenderSave then reloads the list and restores
        /// new-entry mode, and RenderKiray shows the type 3 layout while no transaction type is
        /// selected.
        /// </summary>
        private void ClearTransactionComponents()
        {
            rbxTransactionType.ClearSelection();
            cbxQusType.ClearSelection();

            txtRequestedAmount.Text = string.Empty ;
            txtCurrentAmount.Text = string.Empty ;
            txtStartate.Text = string.Empty;
            txtReturningDate.Text = string.Empty;
            txtFullName.Text = string.Empty;
            rbxGender.ClearSelection();
            cbxCountry.ClearSelection();
            cbxRegion.ClearSelection();
            cbxZone.ClearSelection();
            cbxWoreda.ClearSelection();
            txtLivingKebele.Text = string.Empty ;
            txtLivingouseNumber.Text = string.Empty ;
            txtPhoneNumber.Text = string.Empty ;
            txtRequestedDate.Text = string.Empty ;
            txtDescrition.Text = string.Empty;
            RenderSave();
            RenderKiray();
         }
        /// <summary>
        /// Collects the form into the dictionary that SaveTransactionData and UpdateTransactionData
        /// receive. Each key is added once, since Dictionary.Add throws on a duplicate key. Values
        /// are raw control text, so dates go in exactly as the boxes show them and an empty
        /// selection goes in as an empty string. For a new record with nothing selected in the
        /// list, "Id" is an empty string; after a list pick it is that transaction's id.
        /// </summary>
        private Dictionary<string, string> TransactionData()
        {
            Dictionary<string, string> dataDictionary = new Dictionary<string, string>();

            dataDictionary.Add("Transaction_Type", rbxTransactionType.SelectedValue);
            dataDictionary.Add("Quse_Type", cbxQusType.SelectedValue);
            // Name and code come from the text boxes filled by the selection handlers, not from
            // the combos. They therefore hold the last item or house picked, even after
            // ClearTransactionComponents.
            dataDictionary.Add("Quse_Name", txtAssetName.Text);
            dataDictionary.Add("Quse_Code", txtAssetCode.Text);
            dataDictionary.Add("Quantity", txtRequestedAmount.Text);
            dataDictionary.Add("Start_Date", txtStartate.Text);
            dataDictionary.Add("Returning_Date", txtReturningDate.Text);
            dataDictionary.Add("Full_Name", txtFullName.Text);
            dataDictionary.Add("Gender", rbxGender.SelectedValue);
            dataDictionary.Add("Country", cbxCountry.SelectedValue);
            dataDictionary.Add("Region", cbxRegion.SelectedValue);
            dataDictionary.Add("Zone", cbxZone.SelectedValue);
            dataDictionary.Add("Woreda", cbxWoreda.SelectedValue);
            dataDictionary.Add("Kebele", txtLivingKebele.Text);
            dataDictionary.Add("House_Number", txtLivingouseNumber.Text);
            dataDictionary.Add("Phone_Data", txtPhoneNumber.Text);
            dataDictionary.Add("Requested_Date", txtRequestedDate.Text);
            dataDictionary.Add("Description", txtDescrition.Text);

            AgelgayInformationController SKeeper = new AgelgayInformationController();
            // Despite the key name, the stored value is the session's UserID, not the name shown
            // in the box, and an empty box stores an empty string. Session["UserID"].ToString()
            // throws when that entry is missing.
            if (txtRequestRecieverSKNAme.Text != "")
                dataDictionary.Add("Recievier_Storekeeper_Name", Session["UserID"].ToString());
            else
                dataDictionary.Add("Recievier_Storekeeper_Name", "");
            dataDictionary.Add("Id",lbxAssetKirayWusetInformation.SelectedValue);
            
            return dataDictionary;
        }

        /// <summary>
        /// Converts a date string, parsed in the server culture, into Ethiopian text. Null or empty
        /// input gives an empty string. Any parse or conversion error is caught and gives null, so
        /// a caller assigning the result to a TextBox ends up with an empty box in either case.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if ((date != null && !date.Equals("")))
                {
                    DateConverter converter = new DateConverter();

                    // The date is rewritten as MM/dd/yyyy before it reaches ConvertToEthiopian2.
                    // Because no format provider is given, the '/' in that pattern is replaced by
                    // the current culture's date separator.
                    string toShortFormat = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return converter.ConvertToEthiopian2(toShortFormat);
                }
                else
                    return "";
            }
            catch(Exception exc)
            {
                exc = null;
                return null;
            }
        }

        /// <summary>
        /// Fills the item combo with the names of a quse type, using column 1 as both value and
        /// text, so the selected value is the display text and not an id. With no rows, the combo
        /// is not cleared; a placeholder with no value set is appended after whatever items it
        /// already held.
        /// </summary>
        private void GetQuaseNamesInformationWithGivenQuseType(int quseTypeValue)
        {
            RegistrationControllers.AssetControllers.QusaquseInformationController quseNameInformation = new RegistrationControllers.AssetControllers.QusaquseInformationController();
            DataTable theQuseName = quseNameInformation.LoadQuseNamesWithGiventQuseType(quseTypeValue);

            if (theQuseName.Rows.Count > 0)
            {
                cbxQuseNameAndCode.Items.Clear();
                for (int i = 0; i < theQuseName.Rows.Count; i++)
                {
                    Telerik.Web.UI.RadComboBoxItem addQuseName = new Telerik.Web.UI.RadComboBoxItem();
                    addQuseName.Value = theQuseName.Rows[i].ItemArray[1].ToString();
                    addQuseName.Text = theQuseName.Rows[i].ItemArray[1].ToString();
                    cbxQuseNameAndCode.Items.Add(addQuseName);
                }
            }
            else
            {
                Telerik.Web.UI.RadComboBoxItem addQuseName = new Telerik.Web.UI.RadComboBoxItem();
                addQuseName.Text = "በመረጡት አይነት አቃ የለም";
                cbxQuseNameAndCode.Items.Add(addQuseName);
            }

        }

        private Dictionary<string, string> SKeeperConfirmationData()
        {
            Dictionary<string, string> dataDictionary = new Dictionary<string, string>();

            return dataDictionary;
        }
        /// <summary>
        /// Looks up the selected entry by its code, which is the part after the first '|' up to any
        /// next one; for example, "Name|CODE" gives "CODE". Text without a '|' makes index 1 out of
        /// range, and with no selected item SelectedItem is null; either case throws.
        /// </summary>
        public int[] GetIDAndAvalainleAmmount()
        {
            RegistrationControllers.AssetControllers.QusaquseInformationController avalaibleAmmountController = new RegistrationControllers.AssetControllers.QusaquseInformationController();
            string selectedItem = cbxQuseNameAndCode.SelectedItem.Text;
            string[] splitedString;
            splitedString = selectedItem.Split('|');

            return avalaibleAmmountController.GetQuseIDAndAvailaileblaAmountForGivenCode(splitedString[1]);   
        }
        /// <summary>
        /// Passes the id and requested quantity to the controller; in this page it is called only
        /// after UpdateTransactionData succeeds for quse type "1".
        /// </summary>
        private void SetQuseQuantity(int id, int quantity)
        {
            RegistrationControllers.AssetControllers.QusaquseInformationController avalaibleAmmountController = new RegistrationControllers.AssetControllers.QusaquseInformationController();
            avalaibleAmmountController.SetQuseQuantity(id, quantity); 
        }

        /// <summary>
        /// Only resets the controls and reloads the list; no saved transaction is changed.
        /// </summary>
        protected void btnClrearKirayWuset_Click(object sender, EventArgs e)
        {
            ClearTransactionComponents();
        }
        /// <summary>
        /// Saves a new transaction. The guard requires a transaction type, a quse type, a pick in
        /// either the item combo or the house combo, and a customer full name. If any is missing, a
        /// deny notice is shown and nothing is saved.
        /// </summary>
        protected void btnSendKirayWuset_Click(object sender, EventArgs e)
        {
            if ((rbxTransactionType.SelectedValue  != "" && cbxQusType.SelectedValue != "" && (cbxQuseNameAndCode.SelectedValue != "" ||cbxHouseNameAndCode.SelectedValue != "" )) && txtFullName.Text  != "")
            {
                RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller Transaction_Controller = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                // Quse type "1" goes straight to the plain save in the else branch, with no stock
                // lookup, no quantity parse and no date requirement.
                if (cbxQusType.SelectedValue != "1")
                {
                    int[] quseAvailableAmount = GetIDAndAvalainleAmmount(); 
                    // Items (any type but house, "1") go through a stock check against the available amount
                    // returned for the chosen code. Index 0 of that array is the item id and index
                    // 1 is the quantity on hand; for example, requesting 5 when 3 are available
                    // ends in the "only 3 available" notice. Convert.ToInt32 throws on an empty or
                    // non-numeric requested amount.
                    if (Convert.ToInt32(txtRequestedAmount.Text) <= quseAvailableAmount[1])
                    {
                        // Transaction types 1 and 3 fall through to the next branch, which also
                        // requires both the start and returning dates; types 2 and 4 save with
                        // whatever dates are present. Convert.ToInt32 never sees an empty value
                        // here, because the guard above already required a selection.
                        if(Convert.ToInt32(rbxTransactionType.SelectedValue) != 1 && Convert.ToInt32(rbxTransactionType.SelectedValue) != 3 )
                        {
                            // On success, the list is reloaded four times in all: once directly,
                            // once through ClearTransactionComponents' call to RenderSave, once
                            // through the next RenderSave, and once more directly. Each reload
                            // fetches the same data.
                            if (Transaction_Controller.SaveTransactionData(TransactionData()))
                            {
                                RadNotification1.Text = "በትክክል ተመዝግቧል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillTransactionInformation();
                                ClearTransactionComponents();
                                RenderSave(); 
                                FillTransactionInformation ();
                            }
                            else
                            {
                                RadNotification1.Text = "መረጃው አልተመዘገበም";
                                RadNotification1.ContentIcon = "Deny";
                                RadNotification1.Show();
                            }
                        }
                        else if (txtStartate.Text != "" & txtReturningDate.Text != "")
                        {
                            if (Transaction_Controller.SaveTransactionData(TransactionData()))
                            {
                                RadNotification1.Text = "በትክክል ተመዝግቧል";
                                RadNotification1.ContentIcon = "Ok";
                                RadNotification1.Show();
                                FillTransactionInformation();
                                ClearTransactionComponents();
                                RenderSave();
                                FillTransactionInformation();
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
                            RadNotification1.Text = "ለኪራይና ወሰት ዝውውሮች መውጫና መመለሻ ቀኖች መሞላት አለባቸው";
                            RadNotification1.ContentIcon = "Deny";
                            RadNotification1.Show();
                        }
                    }
                    else
                    {
                        RadNotification1.Text = "የጠየቁት የእቃ መጠን ልክ የለም፣ ለጊዜው ያለው ቁጥር " + quseAvailableAmount[1] + " ብቻ ነው ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }

                    
                }
                else
                {
                    // On the house path, the dictionary is sent with whatever Quantity text the
                    // hidden box holds, possibly empty.
                    if (Transaction_Controller.SaveTransactionData(TransactionData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillTransactionInformation();
                        ClearTransactionComponents();
                        RenderSave();
                        FillTransactionInformation();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተመዘገበም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
            }
            else 
            {
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Copies a saved transaction back into the form by column position. Column 1 is the
        /// transaction type, 2 the quse type, 3 the item value, 5 the quantity, 6 the start date
        /// and 7 the returning date. Column 8 is the full name, 9 to 13 are gender, country,
        /// region, zone and woreda, and 14 to 16 are kebele, house number and phone. Column 17 is
        /// the requested date and 18 the description; column 4 is not read. Zones and woredas are
        /// not reloaded first, and the requested date is copied raw.
        /// </summary>
        protected void lbxAssetKirayWusetInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller transactionController = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            // Convert.ToInt32 throws a FormatException when nothing is selected, because
            // SelectedValue is then an empty string.
            DataTable confirmedInformation = transactionController.LoadTransactionInformation(Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue));
            if (confirmedInformation.Rows.Count > 0)
            {
                rbxTransactionType.SelectedValue = confirmedInformation.Rows[0].ItemArray[1].ToString();
                cbxQusType.SelectedValue = confirmedInformation.Rows[0].ItemArray[2].ToString();
                cbxQuseNameAndCode.SelectedValue = confirmedInformation.Rows[0].ItemArray[3].ToString();
                // For quse type "1", the quantity and returning date keep their current text,
                // matching the house layout that hides them.
                if (confirmedInformation.Rows[0].ItemArray[2].ToString() != "1")
                {
                    txtRequestedAmount.Text = confirmedInformation.Rows[0].ItemArray[5].ToString();
                    txtReturningDate.Text = ChangeToEthiopian(confirmedInformation.Rows[0].ItemArray[7].ToString());
                }
                // Dates from the row are shown in Ethiopian form; a value that fails to parse
                // leaves the box empty, through the null returned by ChangeToEthiopian.
                txtStartate.Text = ChangeToEthiopian(confirmedInformation.Rows[0].ItemArray[6].ToString());

                txtFullName.Text = confirmedInformation.Rows[0].ItemArray[8].ToString();
                rbxGender.SelectedValue = confirmedInformation.Rows[0].ItemArray[9].ToString();
                cbxCountry.SelectedValue = confirmedInformation.Rows[0].ItemArray[10].ToString();
                cbxRegion.SelectedValue = confirmedInformation.Rows[0].ItemArray[11].ToString();
                cbxZone.SelectedValue = confirmedInformation.Rows[0].ItemArray[12].ToString();
                cbxWoreda.SelectedValue = confirmedInformation.Rows[0].ItemArray[13].ToString();
                txtLivingKebele.Text = confirmedInformation.Rows[0].ItemArray[14].ToString();
                txtLivingouseNumber.Text = confirmedInformation.Rows[0].ItemArray[15].ToString();
                txtPhoneNumber.Text = confirmedInformation.Rows[0].ItemArray[16].ToString();
                txtRequestedDate.Text = confirmedInformation.Rows[0].ItemArray[17].ToString();
                txtDescrition.Text = confirmedInformation.Rows[0].ItemArray[18].ToString();
                // Switches to edit mode, so the next submit goes through btnUpdateKirayWuset_Click
                // and carries this transaction's id.
                RenderUpdate();
            }

        }
        /// <summary>
        /// Updates the selected transaction, using the same completeness guard as send. Here the
        /// stock check runs for quse type "1", and other types update directly, which is the
        /// reverse of the send handler's test. Dates are not required on either branch.
        /// </summary>
        protected void btnUpdateKirayWuset_Click(object sender, EventArgs e)
        {
            if ((rbxTransactionType.SelectedValue != "" && cbxQusType.SelectedValue != "" && (cbxQuseNameAndCode.SelectedValue != "" || cbxHouseNameAndCode.SelectedValue != "")) && txtFullName.Text != "")
            {
                RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller Transaction_Controller = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                if (cbxQusType.SelectedValue == "1")
                {
                    int[] quseAvailableAmount = GetIDAndAvalainleAmmount();
                    // The rule is that the requested amount must not exceed the available amount.
                    // For example, 4 of 4 passes, while 5 of 4 shows a deny notice containing the
                    // number 4.
                    if (Convert.ToInt32(txtRequestedAmount.Text) <= quseAvailableAmount[1])
                    {
                        if (Transaction_Controller.UpdateTransactionData(TransactionData()))
                        {
                            // Runs only after UpdateTransactionData returns true, so a failed
                            // update leaves the stored quantity untouched. The value passed is the
                            // requested amount itself, for example 5, not the available amount
                            // minus 5.
                            SetQuseQuantity(quseAvailableAmount[0], Convert.ToInt32(txtRequestedAmount.Text));
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            ClearTransactionComponents();
                            RenderSave(); 
                            FillTransactionInformation();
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
                        RadNotification1.Text = "የጠየቁት የእቃ መጠን ልክ የለም፣ ለጊዜው ያለው ቁጥር" + quseAvailableAmount[1] + "ብቻ ነው ";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }


                }
                else
                {
                    if (Transaction_Controller.UpdateTransactionData(TransactionData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        ClearTransactionComponents();
                        RenderSave(); 
                        FillTransactionInformation();
                    }
                    else
                    {
                        RadNotification1.Text = "መረጃው አልተሻሻለም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
            }
            else
            {
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show(); 
            }
        }
        /// <summary>
        /// Refills the item or house combo for the chosen quse type. The transaction type is read
        /// here, so it has to be chosen before the quse type. Changing it later only reshapes the
        /// form in rbxTransactionType_SelectedIndexChanged1 and does not reload these lists.
        /// Convert.ToInt32 throws if the quse type value is empty.
        /// </summary>
        protected void cbxQusType_SelectedIndexChanged1(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // This fills the item combo even for quse type "1", where it then sits behind the
            // hidden item combo. For other types, the branch below replaces its content.
            GetQuaseNamesInformationWithGivenQuseType(Convert.ToInt32(cbxQusType.SelectedValue));
            if (cbxQusType.SelectedValue == "1" )// ቤት
            {
                RenderKirayBetInformation();
                // Transaction type "3" lists only unrented houses that have a price row; every
                // other type lists all houses.
                if (rbxTransactionType.SelectedValue == "3")// ኪራይ
                    LoadUnRentedHouseInformation();
                else
                    LoadNormalHousesInformation(); 
            }
            else
            {
                RenderKirayBetInformationNon();
                // For types 3 and 4, LoadKirayAndSalesQuse clears the list loaded above and keeps
                // only items with a price row. Other types load the plain name list a second time.
                // The single | evaluates both comparisons.
                if (rbxTransactionType.SelectedValue == "3" | rbxTransactionType.SelectedValue == "4") // ኪራይ  ሽያጭ
                    LoadKirayAndSalesQuse(Convert.ToInt32(cbxQusType.SelectedValue));
                else
                    GetQuaseNamesInformationWithGivenQuseType(Convert.ToInt32(cbxQusType.SelectedValue));
            }
        }
        protected void cbxQuseName_SelectedIndexChanged1(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            
        }

        /// <summary>
        /// Only reshapes labels and field visibility for values 1 to 4; any other value changes
        /// nothing, and an empty value throws in Convert.ToInt32. It does not reapply the house
        /// layout, so after quse type "1" a type layout can show the returning date again.
        /// </summary>
        protected void rbxTransactionType_SelectedIndexChanged1(object sender, EventArgs e)
        {
            if (Convert.ToInt32(rbxTransactionType.SelectedValue) == 1)//ወሰት
            {
                RenderWuset();
            }
            else if (Convert.ToInt32(rbxTransactionType.SelectedValue) == 2)//ሲተታ
            {
                RenderSitota();
            }
            else if (Convert.ToInt32(rbxTransactionType.SelectedValue) == 3)//ኪራይ
            {
                RenderKiray();
            }
            else if (Convert.ToInt32(rbxTransactionType.SelectedValue) == 4)//ሽያጭ
            {
                RenderShiyach();
            }
        }
        /// <summary>
        /// A fuller variant of the handler above. Each column is checked, and an empty one clears
        /// the matching control instead of being assigned; DBNull also becomes an empty string
        /// through ToString. The load order matters for the address cascade. The region is selected
        /// and its zones loaded, then the zone is selected and its woredas loaded, and only then is
        /// the woreda selected, because each combo holds only the children of the previously
        /// selected parent.
        /// </summary>
        protected void lbxAssetKirayWusetInformation_SelectedIndexChanged1(object sender, EventArgs e)
        {
            RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller transactionController = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable confirmedInformation = transactionController.LoadTransactionInformation(Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue));
            if (confirmedInformation.Rows.Count > 0)
            {
                if(confirmedInformation.Rows[0].ItemArray[1].ToString() != "")
                     rbxTransactionType.SelectedValue = confirmedInformation.Rows[0].ItemArray[1].ToString();
                else
                    rbxTransactionType.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[2].ToString() != "")
                    cbxQusType.SelectedValue = confirmedInformation.Rows[0].ItemArray[2].ToString();
                else
                    cbxQusType.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[3].ToString() != "")
                    cbxQuseNameAndCode.SelectedValue = confirmedInformation.Rows[0].ItemArray[3].ToString();
                else
                    cbxQuseNameAndCode.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[2].ToString() != "1")
                {
                    if (confirmedInformation.Rows[0].ItemArray[5].ToString() != "")
                        txtRequestedAmount.Text = confirmedInformation.Rows[0].ItemArray[5].ToString();
                    else
                        txtRequestedAmount.Text = string.Empty;
                    
                    if (confirmedInformation.Rows[0].ItemArray[7].ToString() != "")
                        txtReturningDate.Text = ChangeToEthiopian(confirmedInformation.Rows[0].ItemArray[7].ToString());
                    else
                        txtReturningDate.Text = string.Empty;
                }
                if (confirmedInformation.Rows[0].ItemArray[6].ToString() != "")
                    txtStartate.Text = ChangeToEthiopian(confirmedInformation.Rows[0].ItemArray[6].ToString());
                else
                    txtStartate.Text = string.Empty;

                if (confirmedInformation.Rows[0].ItemArray[8].ToString() != "")
                    txtFullName.Text = confirmedInformation.Rows[0].ItemArray[8].ToString();
                else
                    txtFullName.Text = string.Empty;

                if (confirmedInformation.Rows[0].ItemArray[9].ToString() != "")
                    rbxGender.SelectedValue = confirmedInformation.Rows[0].ItemArray[9].ToString();
                else
                    rbxGender.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[10].ToString() != "")
                    cbxCountry.SelectedValue = confirmedInformation.Rows[0].ItemArray[10].ToString();
                else
                    cbxCountry.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[11].ToString() != "")
                {
                    cbxRegion.SelectedValue = confirmedInformation.Rows[0].ItemArray[11].ToString();
                    // Reloading the zones before the zone assignment below puts the wanted zone
                    // into cbxZone. Otherwise the combo would still hold the zones of whichever
                    // region was picked earlier.
                    ZoneFromSelectedRegion(Convert.ToInt32(confirmedInformation.Rows[0].ItemArray[11].ToString()));
                }
                else
                    cbxRegion.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[12].ToString() != "")
                {
                    cbxZone.SelectedValue = confirmedInformation.Rows[0].ItemArray[12].ToString();
                    WoredaFromSelectedZone(Convert.ToInt32(confirmedInformation.Rows[0].ItemArray[12].ToString()));
                }
                else
                    cbxZone.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[13].ToString() != "")
                    cbxWoreda.SelectedValue = confirmedInformation.Rows[0].ItemArray[13].ToString();
                else
                    cbxWoreda.ClearSelection();
                if (confirmedInformation.Rows[0].ItemArray[14].ToString() != "")
                    txtLivingKebele.Text = confirmedInformation.Rows[0].ItemArray[14].ToString();
                else
                    txtLivingKebele.Text = string.Empty;
                if (confirmedInformation.Rows[0].ItemArray[15].ToString() != "")
                    txtLivingouseNumber.Text = confirmedInformation.Rows[0].ItemArray[15].ToString();
                else
                    txtLivingouseNumber.Text = string.Empty;
                if (confirmedInformation.Rows[0].ItemArray[16].ToString() != "")
                    txtPhoneNumber.Text = confirmedInformation.Rows[0].ItemArray[16].ToString();
                else
                    txtPhoneNumber.Text = string.Empty;
                // Here the requested date is shown in Ethiopian form, the same form Page_Load
                // stamps, whereas the simpler handler copies it raw.
                if (confirmedInformation.Rows[0].ItemArray[17].ToString() != "")
                    txtRequestedDate.Text = ChangeToEthiopian(confirmedInformation.Rows[0].ItemArray[17].ToString());
                else
                    txtRequestedDate.Text = string.Empty;
                if (confirmedInformation.Rows[0].ItemArray[18].ToString() != "")
                    txtDescrition.Text = confirmedInformation.Rows[0].ItemArray[18].ToString();
                else
                    txtDescrition.Text = string.Empty;
                RenderUpdate();
            }

        }
        /// <summary>
        /// Cascades a zone choice into the woreda list. The placeholder zone passes -1, and an
        /// empty value throws in Convert.ToInt32.
        /// </summary>
        protected void cbxZone_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            WoredaFromSelectedZone(Convert.ToInt32(cbxZone.SelectedValue));

        }
        /// <summary>
        /// Cascades a region choice into the zone list only; the woreda list keeps its old items
        /// until a zone is chosen.
        /// </summary>
        protected void cbxRegion_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            ZoneFromSelectedRegion(Convert.ToInt32(cbxRegion.SelectedValue));

        }
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
           
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            RenderUnconfirnedCopmponentsNon();
            RenderUnconfirmedButtonsNon();
        }

        protected void txtStartate_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Checks the returning date against the start date when the returning date changes. A
        /// false result only shows a deny notice; neither box is cleared, so send can still proceed
        /// with the dates as typed.
        /// </summary>
        protected void txtReturningDate_TextChanged(object sender, EventArgs e)
        {
            if (!AreDatesCorrect(txtStartate.Text, txtReturningDate.Text))
            {
                RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Checks that the start date is not before the requested date. It shows the same notice
        /// and, like the returning-date check, blocks nothing.
        /// </summary>
        protected void txtRequestedDate_TextChanged(object sender, EventArgs e)
        {
            if (!AreDatesCorrect(txtRequestedDate.Text, txtStartate.Text))
            {
                RadNotification1.Text = "ያስገቡት ቀን ትክክል አይደለም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// The available stock for the selected code is shown beside the typed requested amount.
        /// </summary>
        protected void txtRequestedQuantity_TextChanged(object sender, EventArgs e)
        {
            int[] quseAvailableAmount = GetIDAndAvalainleAmmount();
            txtCurrentAmount.Text = ""+ quseAvailableAmount[1] ;
        }
        /// <summary>
        /// Shows the stock for the selected entry without filling the code, name or prices. The
        /// split and lookup match GetIDAndAvalainleAmmount, and the new int[2] is replaced by the
        /// controller's array.
        /// </summary>
        protected void cbxQuseCode_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            int[] quseAvailableAmount = new int[2];
            QusaquseInformationController quseComponenet = new QusaquseInformationController();

            string selectedItem = cbxQuseNameAndCode.SelectedItem.Text;
            string[] splitedString;
            splitedString = selectedItem.Split('|');

            quseAvailableAmount =  quseComponenet.GetQuseIDAndAvailaileblaAmountForGivenCode(splitedString[1]);
            txtCurrentAmount.Text = "" + quseAvailableAmount[1];
        }
        protected void btnUpdateKirayWuset_Click1(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// On picking an item, the text "Name|CODE" is split once and reused. The stock goes to
        /// txtCurrentAmount, and the two halves go to txtAssetName and txtAssetCode, which
        /// TransactionData sends as Quse_Name and Quse_Code. The price row is then looked up by
        /// code.
        /// </summary>
        protected void cbxQuseNameAndCode_SelectedIndexChanged1(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            int[] quseAvailableAmount = new int[2];
            QusaquseInformationController quseComponenet = new QusaquseInformationController();

            string selectedItem = cbxQuseNameAndCode.SelectedItem.Text;
            string[] splitedString;
            splitedString = selectedItem.Split('|');

            quseAvailableAmount = quseComponenet.GetQuseIDAndAvailaileblaAmountForGivenCode(splitedString[1]);
            txtCurrentAmount.Text = "" + quseAvailableAmount[1];

            txtAssetCode.Text = splitedString[1];
            txtAssetName.Text = splitedString[0];

            AssetPriceMaintinanceController priceMaintainace = new AssetPriceMaintinanceController();
            DataTable result = priceMaintainace.LoadEstimatedAssetPriceByCode(splitedString[1]);

            // Price columns are 0 for selling, 1 for daily rent and 2 for monthly rent. With no
            // price row, the three price boxes keep whatever an earlier selection left in them.
            if (result.Rows.Count > 0)
            {
                txtDailyRentPrice.Text = result.Rows[0].ItemArray[1].ToString();
                txtMonthlyRentPrice.Text = result.Rows[0].ItemArray[2].ToString();
                txtSallingPrice.Text = result.Rows[0].ItemArray[0].ToString();
            }
           
        }
        /// <summary>
        /// The house counterpart of the item handler: the same split, name and code boxes and price
        /// lookup, but no stock lookup. The text must contain '|', or index 1 is out of range.
        /// </summary>
        protected void cbxHouseNameAndCode_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            string selectedItem = cbxHouseNameAndCode.SelectedItem.Text; 
            string[] splitedString;
            splitedString = selectedItem.Split('|');
             

            txtAssetCode.Text = splitedString[1];
            txtAssetName.Text = splitedString[0];

            AssetPriceMaintinanceController priceMaintainace = new AssetPriceMaintinanceController();
            DataTable result = priceMaintainace.LoadEstimatedAssetPriceByCode(splitedString[1]);

            if (result.Rows.Count > 0)
            {
                txtDailyRentPrice.Text = result.Rows[0].ItemArray[1].ToString();
                txtMonthlyRentPrice.Text = result.Rows[0].ItemArray[2].ToString();
                txtSallingPrice.Text = result.Rows[0].ItemArray[0].ToString();
            }

        }

        /// <summary>
        /// Shows the permission letter for the selected transaction; the button is enabled only by
        /// RenderUpdate. With no list selection Convert.ToInt32 throws, and with no returned row
        /// Rows[0] throws.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller transactionController = new RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable confirmedInformation = transactionController.LoadTransactionInformation(Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue));

            // Column 20 must be "1" for any letter; any other value gives a deny notice. The
            // report class is then chosen by the transaction type in column 1, values 1 to 4, and
            // any other value shows neither a letter nor a notice. Each report gets the
            // transaction id and today's date in Ethiopian form, taken here from local server time
            // rather than the UTC used in Page_Load.
            if (confirmedInformation.Rows[0].ItemArray[20].ToString() == "1")
            {
                if (confirmedInformation.Rows[0].ItemArray[1].ToString() == "1")
                {
                    GenerateWusetTransactionPermissionLetterDesigner transaction = new GenerateWusetTransactionPermissionLetterDesigner();
                    transaction.ReportParameters["transactionId"].Value = Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue);
                    transaction.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvPermissionLetter.Report = transaction;
                    rvPermissionLetter.Visible = true;
                }
                if (confirmedInformation.Rows[0].ItemArray[1].ToString() == "2")
                {
                    GenerateSitotaTransactionPermissionLetterDesigner transaction = new GenerateSitotaTransactionPermissionLetterDesigner();
                    transaction.ReportParameters["transactionId"].Value = Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue);
                    transaction.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvPermissionLetter.Report = transaction;
                    rvPermissionLetter.Visible = true;
                }
                // Types 1 and 2 are tested with separate ifs, while 3 and 4 form an if/else pair.
                // Because the values exclude each other, at most one report is built.
                if (confirmedInformation.Rows[0].ItemArray[1].ToString() == "3")
                {
                    GenerateKirayTransactionPermissionLetterDesigner transaction = new GenerateKirayTransactionPermissionLetterDesigner();
                    transaction.ReportParameters["transactionId"].Value = Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue);
                    transaction.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvPermissionLetter.Report = transaction;
                    rvPermissionLetter.Visible = true;
                }
                else if (confirmedInformation.Rows[0].ItemArray[1].ToString() == "4")
                {
                    GenerateShiyachTransactionPermissionLetterDesigner transaction = new GenerateShiyachTransactionPermissionLetterDesigner();
                    transaction.ReportParameters["transactionId"].Value = Convert.ToInt32(lbxAssetKirayWusetInformation.SelectedValue);
                    transaction.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvPermissionLetter.Report = transaction;
                    rvPermissionLetter.Visible = true;
                }
            }
            else
            {
                RadNotification1.Text = "ይህን ለማድረግ በቂ መረጃ የለም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show(); 
            }
        }

        /// <summary>
        /// Leaves the page for the common asset names lookup. Response.Redirect with one argument
        /// ends the current response, so nothing after it runs.
        /// </summary>
        protected void btnOtherAgelglotZeref_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/LookUp/Administrations/CommonAssetNames.aspx");
        }
    }
}
