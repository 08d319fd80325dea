/*
 * Lets a user record selling and renting prices (daily, monthly, annual) for assets or houses,
 * edit saved estimates, and re-price items that already have an estimate. On the first load it
 * fills the two asset-type combos and the list of saved estimates, sets today's date through
 * ChangeToEthiopian, and hides the house combos and panels. Picking a type branches on the value
 * "1" to list houses, or otherwise the assets of that type. Each item is kept or dropped by
 * whether AssetPriceMaintinanceController already holds a price for it: unpriced items for a new
 * estimate, priced ones for re-pricing. Save, Update and re-price each build a string dictionary
 * from the controls and pass it to the controller; state between postbacks lives in the controls
 * and in Session "UserID" and "UserFullName".
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.AssetControllers;
using System.Data;
using System.Globalization;
using Telerik.Web.UI;


namespace ZENNORIA.Registrations.AssetRegistration
{
    public partial class AssetPriceMaintinance : ZENNORIA.Administrator.BasePage
    {
        /// <summary>
        /// Runs on every request, but all setup sits under the IsPostBack check, so later postbacks
        /// keep what the user typed and selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on the first GET: both combos, the list box, the dates, the hidden controls and
            // the estimator names are set here once and then carried by the controls' state.
            if (!IsPostBack)
            {
                // Let's call thse function to load the data when the page is loaded .
                LoadAssetTypeNames();
                // Fills the list of saved estimates whose values are the record ids read back by
                // both list-box selection handlers.
                FillEstmatedListBox();
                //
                txtEstimationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Both date boxes start at today; ChangeToEthiopian returns null if the conversion
                // throws, which leaves the box empty.
                txtNewPriceImprovedDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Hide the the ddl to select the kind of asset to evaluate
                cbxHouseCode.Visible = false;
                // The house combos stay hidden until an asset type with value "1" is chosen in the
                // matching type combo.
                cbxImprovementHouseCode.Visible = false;
                //
                // Non visible part of the page is here .
                RenderPannelNon();
                // Panel2, Panel3 and Panel4 all start hidden; the button handlers and the
                // re-pricing selection show them later.
                RenderPanel4Non();
                //
                txtEstimatedBossName.Text = Session["UserFullName"].ToString();
                // Session "UserFullName" must be set before this page is reached; if it is
                // missing, ToString on null throws NullReferenceException.
                txtNewBossEstimator.Text = Session["UserFullName"].ToString();
            }
        }
        //
        protected void RenderSave()
        {
            // Save state: only the Save button can be pressed. Save and Update both return to this
            // state when they succeed.
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
        }
        protected void RenderUpdate()
        {
            // Edit state, set after a saved estimate is picked in the list: only Update can be
            // pressed.
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
        }
        protected void RenderNone()
        {
            // Turns both buttons off.
            btnSave.Enabled = false;
            btnUpdate.Enabled = false;
        }
        private void RenderPannelNon()
        {
            // Panel2 and Panel3 are switched as a pair; this hides both.
            Panel2.Visible = false;
            Panel3.Visible = false;
        }
        private void RenderPanel4Non()
        {
            // Panel4 holds the old and new prices for re-pricing; it is hidden at load and again
            // after a successful re-price.
            Panel4.Visible = false;
        }
        private void RenderPanel4()
        {
            Panel4.Visible = true;
        }
        private void RenderPanne2()
        {
            // Shows Panel2 and hides Panel3, so at most one of the two is visible.
            Panel2.Visible = true;
            Panel3.Visible = false;
        }
        private void RenderPanne3()
        {
            // The reverse of RenderPanne2: Panel3 shown, Panel2 hidden.
            Panel2.Visible = false;
            Panel3.Visible = true;
        }
        // This function loads the name of the different asset types .
        private void LoadAssetTypeNames()
        {
            // Column 0 of each row is the type id used as the combo value, and column 1 is the
            // shown name.
            QuseTypeNameController qtnc = new QuseTypeNameController();
            DataTable dt = qtnc.LoadQuseTypeNameData();

            cbxAssetType.Items.Clear();
            cbxQuseTypePriceImprovement.Items.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each of the two combos gets its own item object built from the same row, so both
                // list the same types with the same values.
                RadComboBoxItem newItem = new RadComboBoxItem();
                RadComboBoxItem improvedItem = new RadComboBoxItem();
                
                newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                newItem.Text = dt.Rows[i].ItemArray[1].ToString();

                improvedItem.Value = dt.Rows[i].ItemArray[0].ToString();
                improvedItem.Text = dt.Rows[i].ItemArray[1].ToString();

                cbxAssetType.Items.Add(newItem);
                cbxQuseTypePriceImprovement.Items.Add(improvedItem);
            }
        }
        // This function loads the informaion to the list box
        // Which are estmated previously .
        // with all information that are listed as follows
        //
        private void FillEstmatedListBox()
        {
            // Column 0 is the estimate id, which later goes out as "Id" in EstimatedPriceData, and
            // column 1 is the text shown in the list.
            AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
            DataTable dt = apmc.LoadAssetPriceInformation();

            lbxAssetPriceInformation.Items.Clear();

            for (int i = 0; i < dt.Rows.Count; i++)
            {

                // The list is cleared first, so calling this again after a save or update rebuilds
                // it rather than adding duplicates.
                ListItem newItem = new ListItem();
                newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                newItem.Text = dt.Rows[i].ItemArray[1].ToString();

                lbxAssetPriceInformation.Items.Add(newItem);
            }
        }
        // This function clears all componenets on the page
        // After the data is saved or updated .
        //
        private void ClearComponents()
        {
            // Resets the selections and price boxes of the estimate form; the date box and the
            // estimator name are left as they are.
            cbxAssetType.ClearSelection();
            cbxAssetNameWithCode.ClearSelection();
            cbxHouseCode.ClearSelection();

            txtSellingPrice.Text = string.Empty;
            txtDailyRentingPrice.Text = string.Empty;
            txtMonthlyRentingPrice.Text = string.Empty;
            txtAnnualRentingPrice.Text = string.Empty;

            txtDescription.Text = string.Empty;
        }
        //
        private void ClearComponentsIpmrovement()
        {
            // Resets the re-pricing inputs and puts today's date back in the new-price date box;
            // the old-price boxes, txtAssetCode and the asset combo keep their values.
            cbxQuseTypePriceImprovement.ClearSelection();
            cbxImprovementHouseCode.ClearSelection();
            cbxImprovementHouseCode.ClearSelection();

            txtNewSallingPrice.Text = string.Empty;
            txtNewDailyRentingPrice.Text = string.Empty;
            txtNewMonthlyRentingPrice.Text = string.Empty;
            txtNewAnnualRentingPrice.Text = string.Empty;
            // Same conversion as in Page_Load, so a re-price done right after another still starts
            // at today.
            txtNewPriceImprovedDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

            txtNewDescription.Text = string.Empty;
        }
        // This function loads all valiable asset names with their
        // code to the dropdown 
        private void LoadPriceUnestimatedQuseInformation(int type)
        {
            // Lists the assets of the given type that do not yet have a price estimate. The caller
            // passes the id chosen in cbxAssetType.
            QusaquseInformationController qic = new QusaquseInformationController();
            //
            DataTable dt = qic.LoadAssetNameAndCodWithType(type);
            cbxAssetNameWithCode.Items.Clear();

            int count = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // One controller and one CheckEstimatedAssetPrice query run for every asset row,
                // so the number of queries grows with the number of assets of the type.
                AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                // Column 0 must hold a value that Convert.ToInt32 can parse, or FormatException
                // stops the whole load. An asset with no rows back has no estimate yet and is
                // offered.
                DataTable estimatedIdentity = apmc.CheckEstimatedAssetPrice(Convert.ToInt32 (dt.Rows[i].ItemArray[0].ToString()));
                //
                if (estimatedIdentity.Rows.Count == 0)
                {
                    RadComboBoxItem newItem = new RadComboBoxItem();

                    newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                    newItem.Text = dt.Rows[i].ItemArray[1].ToString();
                    //
                    // Also , Add it to the dropdown .
                    cbxAssetNameWithCode.Items.Add(newItem);
                    count ++;
                }
            }
            //
            // Check if the count is zero . 
            // then , show that there are no unestimated data .
            if (count == 0)
            {
                // The combo was cleared above, so when every asset of the type is priced or none
                // exist the combo is left empty and this Deny notice is shown.
                RadNotification1.Text = "ይቅርታ በተመረጠው ቁስ አይነት የሚተመን የለም ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        private void LoadPriceUnestimatedHouseInformation()
        {
            // Same pattern as the asset version, but the source is every house from
            // LoadRentHouseInformationToImprove, checked with CheckEstimatedHousetPrice.
            HouseController hc = new HouseController();
            //
            DataTable dt = hc.LoadRentHouseInformationToImprove();
            cbxHouseCode.Items.Clear();

            int count = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                // A house is kept only when the check returns no rows, so houses that already have
                // an estimate are not offered for a new one.
                DataTable estimatedIdentity = apmc.CheckEstimatedHousetPrice(Convert.ToInt32(dt.Rows[i].ItemArray[0].ToString()));
                //
                if (estimatedIdentity.Rows.Count == 0)
                {
                    RadComboBoxItem newItem = new RadComboBoxItem();

                    newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                    newItem.Text = dt.Rows[i].ItemArray[1].ToString();
                    //
                    // Also , Add it to the dropdown .
                    cbxHouseCode.Items.Add(newItem);
                    count++;
                }
            }
            // Check if the count is zero . 
            // then , show that there are no unestimated data .
            if (count == 0)
            {
                // Shown when no house is left without an estimate; cbxHouseCode stays empty.
                RadNotification1.Text = "ይቅርታ የሚተመን ቤት የለም ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        // This function loads all valiable asset names with their
        // code to the dropdown 
        private void LoadPriceImprovementQuseInformation(int type)
        {
            // The reverse filter of LoadPriceUnestimatedQuseInformation: it keeps only the assets
            // that already have at least one estimate row, for re-pricing.
            QusaquseInformationController qic = new QusaquseInformationController();
            //
            DataTable dt = qic.LoadAssetNameAndCodWithType(type);
            cbxImprovementAssetNameWithCode.Items.Clear();

            int count = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                // The condition below is inverted compared with the new-estimate loader; changing
                // one list does not change the other.
                DataTable estimatedIdentity = apmc.CheckEstimatedAssetPrice(Convert.ToInt32(dt.Rows[i].ItemArray[0].ToString()));
                //
                if (estimatedIdentity.Rows.Count != 0)
                {
                    RadComboBoxItem newItem = new RadComboBoxItem();

                    newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                    newItem.Text = dt.Rows[i].ItemArray[1].ToString();
                    //
                    // Also , Add it to the dropdown .
                    cbxImprovementAssetNameWithCode.Items.Add(newItem);
                    count ++;
                }
            }
            // check if the count is zero
            // Then , alert that there is no one previously estimated 
            if (count == 0)
            {
                // Shown when no asset of the chosen type has been priced yet; the re-pricing asset
                // combo stays empty.
                RadNotification1.Text = "ይቅርታ በተመረጠው ቁስ አይነት ከዚሀ በፊት የተተመኑ የሉም! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        private void LoadPriceImprovementHouseInformation()
        {
            // Lists the houses that already have an estimate, for re-pricing; it reads the same
            // house source as LoadPriceUnestimatedHouseInformation.
            HouseController hc = new HouseController();
            //
            DataTable dt = hc.LoadRentHouseInformationToImprove();
            cbxImprovementHouseCode.Items.Clear();

            int count = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                // Only houses for which the check returns rows are added.
                DataTable estimatedIdentity = apmc.CheckEstimatedHousetPrice(Convert.ToInt32(dt.Rows[i].ItemArray[0].ToString()));
                //
                if (estimatedIdentity.Rows.Count != 0)
                {
                    RadComboBoxItem newItem = new RadComboBoxItem();

                    newItem.Value = dt.Rows[i].ItemArray[0].ToString();
                    newItem.Text = dt.Rows[i].ItemArray[1].ToString();
                    //
                    // Also , Add it to the dropdown .
                    cbxImprovementHouseCode.Items.Add(newItem);
                    count++;
                }
            }
            //
            if (count == 0)
            {
                // Shown when no house has been priced yet.
                RadNotification1.Text = "ይቅርታ ከዚሀ በፊት የተተመኑ ቤቶች የሉም! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        // This function listes all the improved price data in the form
        // of a dictionary
        private Dictionary<string, string> ImprovedPriceData()
        {
            // Builds the payload for UpdateAssetImprovedPriceData. "Asset_Code" comes from
            // txtAssetCode, which only a selection in one of the re-pricing combos fills, so that
            // selection must come first.
            Dictionary<string, string> data = new Dictionary<string, string>();

            //
            data.Add("Asset_Code", txtAssetCode.Text);
            // Price boxes are passed as raw text, so an empty box goes out as an empty string and
            // no number check is done here.
            data.Add("Renting_Price_Per_Day", txtNewDailyRentingPrice.Text);
            data.Add("Renting_Price_Per_Month", txtNewMonthlyRentingPrice.Text);
            data.Add("Renting_Price_Per_Year", txtNewAnnualRentingPrice.Text);
            data.Add("Saling_Price", txtNewSallingPrice.Text);
            data.Add("Price_Estimation_Date", txtNewPriceImprovedDate.Text);
            // Needs Session "UserID"; if it is missing, ToString on null throws
            // NullReferenceException.
            data.Add("UserID", Session["UserID"].ToString());
            data.Add("Description", txtNewDescription.Text);
            //
            return data;
        }
        // This function listes all the estimation data in the form
        // of a dictionary
        private Dictionary<string, string> EstimatedPriceData()
        {
            // Builds the payload for both SaveAssetPriceData and UpdateAssetPriceData from the
            // estimate form; the same keys are sent whichever of the two is used.
            Dictionary<string, string> data = new Dictionary<string, string>();
            
            //
            data.Add("Asset_Type_Name", cbxAssetType.SelectedValue);
            //
            if (cbxAssetType.SelectedValue == "1")
            {
                // For House Identity
                String [] ids = cbxHouseCode.SelectedItem.Text.Split('|');
                // The combo text is split on '|': the part before it is the name and the part
                // after it is the code. For example "Desk|A-12" gives name "Desk" and code "A-12".
                // Text with no '|' makes ids[1] throw IndexOutOfRangeException, and no selected
                // item makes SelectedItem null.
                data.Add("Asset_Name", ids[0] );
                data.Add("Asset_Code", ids[1]);
            }
            else
            {
                // The non-house path reads the asset combo in the same "name|code" form.
                String[] ids = cbxAssetNameWithCode.SelectedItem.Text.Split('|');
                data.Add("Asset_Name", ids[0]);
                data.Add("Asset_Code", ids[1]);
            }
            //
            data.Add("House_Id", cbxHouseCode.SelectedValue);
            // Both ids are always added; the combo for the other kind usually has no selection, so
            // one of the two is normally sent as an empty string.
            data.Add("Quse_Id", cbxAssetNameWithCode.SelectedValue);

            data.Add("Renting_Price_Per_Day", txtDailyRentingPrice.Text);
            data.Add("Renting_Price_Per_Month", txtMonthlyRentingPrice.Text);
            data.Add("Renting_Price_Per_Year", txtAnnualRentingPrice.Text);
            data.Add("Saling_Price", txtSellingPrice.Text);
            data.Add("Price_Estimation_Date", txtEstimationDate.Text);
            data.Add("UserID", Session["UserID"].ToString());
            data.Add("Description", txtDescription.Text);
            // On a save no list entry may be selected, so "Id" may be empty; on an update it is
            // the estimate chosen in the list.
            data.Add("Id", lbxAssetPriceInformation.SelectedValue);
            //
            return data;
        }
        //
        protected void btnClear_Click1(object sender, EventArgs e)
        {
            // Clears the estimate form for a new entry; the Save/Update button state is not
            // changed here.
            ClearComponents();
            // Clearing also empties the date box; IsDateTruth lets an empty date pass.
            txtEstimationDate.Text = string.Empty;
        }
        // This function check the date entered if it is correct
        // Means the estimation date must be less then or equal the
        // current .
        //
        private bool IsDateTruth(string date)
        {
            // Returns true when the date is empty or not later than today. The input goes through
            // ConvertToGregorian, is parsed with the en-US culture, and is then turned back into a
            // DateTime.
            Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // An empty date leaves nothing to compare and passes.
            if (string.IsNullOrEmpty(date))
                return true;
            // Today is taken as DateTime.UtcNow.ToString("d"), so its time part is midnight: an
            // entered date equal to today passes, and any later day fails. A date the converter or
            // parser cannot read throws instead of returning false.
            if (Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(date),culture).ToString()) <=
                Convert.ToDateTime(DateTime.UtcNow.ToString("d")))
                return true;
            else
                return false;
        }
        //
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // The non-short-circuit & and | check every box. The form passes only with a type, at
            // least one of the asset or house selections, and at least one of the four prices; for
            // example a type, a house and only a monthly rent is enough.
            if ((cbxAssetType.SelectedValue != "") &
                ((cbxAssetNameWithCode.SelectedValue != "") | (cbxHouseCode.SelectedValue != "")) &
                ((txtSellingPrice.Text != "") | (txtMonthlyRentingPrice.Text != "") | (txtDailyRentingPrice.Text != "") | (txtAnnualRentingPrice.Text != "")))
            {
                // Check if the dte entered is correct.
                if (IsDateTruth(txtEstimationDate.Text))
                {
                    // The date check runs before anything is saved; an empty date passes it and is
                    // sent as an empty string.
                    AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                    if (apmc.SaveAssetPriceData(EstimatedPriceData()))
                    {
                        RadNotification1.Text = "በትክክል ተመዝግቧል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // On success the list is reloaded so the new estimate shows, then the
                        // buttons go back to Save state and the form is cleared.
                        FillEstmatedListBox();
                        // On failure nothing is cleared, so the user can correct the form and
                        // press Save again.
                        RenderSave();
                        // After all is saved , we must clear all the components 
                        ClearComponents();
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
                    RadNotification1.Text = "ይቅርታ መያስገቡት ከእውነት የራቀ ነው!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            // An update requires a type, either an asset or a house, and at least one price, as a save does.
            if ((cbxAssetType.SelectedValue != "") &
                ((cbxAssetNameWithCode.SelectedValue != "") | (cbxHouseCode.SelectedValue != "")) &
                ((txtSellingPrice.Text != "") | (txtMonthlyRentingPrice.Text != "") | (txtDailyRentingPrice.Text != "") | (txtAnnualRentingPrice.Text != "")))
            {
                // Check if the dte entered is correct.
                if (IsDateTruth(txtEstimationDate.Text))
                {
                    // Same checks as Save; UpdateAssetPriceData gets the same dictionary, with
                    // "Id" taken from the list selection.
                    AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                    if (apmc.UpdateAssetPriceData(EstimatedPriceData()))
                    {
                        RadNotification1.Text = "በትክክል ተሻሽሏል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillEstmatedListBox();
                        // A successful update goes back to Save state, so another list selection
                        // is needed to edit again.
                        RenderSave();
                        // After all is saved , we must clear all the components 
                        ClearComponents();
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
                    RadNotification1.Text = "ይቅርታ መያስገቡት ከእውነት የራቀ ነው!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        // This function converts the date to the ethiopian dateformat
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                // A null or empty input gives "", while any conversion error is caught and gives
                // null, so callers can get either value for "no date".
                if (date == null || date.Equals("")) return "";
                Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();

                // Convert.ToDateTime parses with the current culture, and the result is written as
                // MM/dd/yyyy before it is passed to ConvertToEthiopian2.
                string gDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(gDate);
            }
            catch (Exception e)
            {
                // Every exception is swallowed here; the caller only sees the null return.
                e = null;
                return null;
            }
        }
        //
        protected void lbxQusaqusInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Loads one saved estimate by the id of the list selection; SelectedValue must parse
            // as an int, or Convert.ToInt32 throws.
            AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
            DataTable dt = apmc.LoadEstimatedAssetPrice(Convert.ToInt32(lbxAssetPriceInformation.SelectedValue));
            //
            if (dt.Rows.Count > 0)
            {
                // Column layout read here: 1 type, 4 daily, 5 monthly, 6 annual, 7 selling, 8
                // date, 10 description. An empty cell clears the matching control instead of
                // keeping an old value.
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    cbxAssetType.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else cbxAssetType.ClearSelection();

                
                // This handler does not set the house or asset combos, so those keep whatever
                // selection they had before.
                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtDailyRentingPrice.Text = dt.Rows[0].ItemArray[4].ToString();
                else txtDailyRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtMonthlyRentingPrice.Text = dt.Rows[0].ItemArray[5].ToString();
                else txtMonthlyRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtAnnualRentingPrice.Text = dt.Rows[0].ItemArray[6].ToString();
                else txtAnnualRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    txtSellingPrice.Text = dt.Rows[0].ItemArray[7].ToString();
                else txtSellingPrice.Text = string.Empty;

                // The stored date is converted back with ChangeToEthiopian before it is shown, so
                // IsDateTruth can convert it again on update.
                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtEstimationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[8].ToString());
                else txtEstimationDate.Text = string.Empty;

                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtDescription.Text = dt.Rows[0].ItemArray[10].ToString();
                else txtDescription.Text = string.Empty;
            }

            // Runs even when no row came back, so the page switches to Update state for any
            // selection.
            RenderUpdate();
        }
        //
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            // Shows Panel2 and hides Panel3.
            RenderPanne2();
        }
        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            // Shows Panel3 and hides Panel2.
            RenderPanne3();
        }
        // 
        protected void cbxAssetType_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // The value "1" picks the house path; every other value is treated as an asset type
            // id.
            if (cbxAssetType.SelectedValue == "1") // Show only the house part
            {
                LoadPriceUnestimatedHouseInformation();

                cbxHouseCode.Visible = true;
                cbxAssetNameWithCode.Visible = false;
            }
            else
            {
                // Convert.ToInt32 throws FormatException if SelectedValue is empty. The list is
                // refilled on each change, so a selection in the asset combo is lost.
                LoadPriceUnestimatedQuseInformation(Convert.ToInt32(cbxAssetType.SelectedValue));

                cbxHouseCode.Visible = false;
                cbxAssetNameWithCode.Visible = true;
            }
        }
        //
        protected void cbxQuseTypePriceImprovement_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Same branch as cbxAssetType_SelectedIndexChanged, but it fills the combos of items
            // that already have an estimate, for re-pricing.
            if (cbxQuseTypePriceImprovement.SelectedValue == "1") // Show only the house part
            {
                LoadPriceImprovementHouseInformation();

                cbxImprovementHouseCode.Visible = true;
                cbxImprovementAssetNameWithCode.Visible = false;
            }
            else
            {
                // The type id must parse as an int; each change refills
                // cbxImprovementAssetNameWithCode.
                LoadPriceImprovementQuseInformation(Convert.ToInt32(cbxQuseTypePriceImprovement.SelectedValue));

                cbxImprovementHouseCode.Visible = false;
                cbxImprovementAssetNameWithCode.Visible = true;
            }
        }
        //
        // Improvement button
        protected void btnUpdateImprove_Click(object sender, EventArgs e)
        {
            // Only one new price is needed here; unlike Save and Update, the new date is not
            // checked with IsDateTruth.
            if ((txtNewSallingPrice.Text != "") | (txtNewMonthlyRentingPrice.Text != "") | (txtNewDailyRentingPrice.Text != "") | (txtNewAnnualRentingPrice.Text != ""))
            {
                AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
                // The payload's "Asset_Code" comes from txtAssetCode, which is set when an item is
                // picked in the re-pricing combos.
                if (apmc.UpdateAssetImprovedPriceData(ImprovedPriceData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // On success Panel4 is hidden and the inputs are cleared, but the old-price
                    // boxes and txtAssetCode keep their last values.
                    RenderPanel4Non();
                    // After all is saved , we must clear all the components 
                    ClearComponentsIpmrovement();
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
                RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        protected void btnClearImprovement_Click1(object sender, EventArgs e)
        {
            // Clears only the new-price inputs; Panel4 stays visible.
            ClearComponentsIpmrovement();
        }
        //
        protected void cbxImprovementAssetNameWithCode_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // The part of the item text after '|' is used as the code for
            // LoadEstimatedAssetPriceByCode; text with no '|' makes ids[1] throw.
            AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
            // Let's split the asset code
            // To get the code of it .
            string [] ids = cbxImprovementAssetNameWithCode.SelectedItem.Text.Split('|');
            //
            DataTable dt = apmc.LoadEstimatedAssetPriceByCode(ids[1]);
            //
            if(dt.Rows.Count > 0)
            {
                // Column layout read here: 0 selling, 1 daily, 2 monthly, 3 annual, 4 date, 5
                // description, 6 estimator, 7 asset code.
                txtOldSallingPrice.Text = dt.Rows[0].ItemArray[0].ToString();
                txtOldDailyRentingPrice.Text = dt.Rows[0].ItemArray[1].ToString();
                txtOldMonthlyRentingPrice.Text = dt.Rows[0].ItemArray[2].ToString();
                txtOldAnnualRentingPrice.Text = dt.Rows[0].ItemArray[3].ToString();
                //
                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[4].ToString()))
                    txtOldEstimatedDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());

                // If the date cell is empty, the date box above keeps the previous item's date,
                // because it is not cleared.
                txtOldDescription.Text = dt.Rows[0].ItemArray[5].ToString();
                txtOldBossEstimator.Text = dt.Rows[0].ItemArray[6].ToString();
                // txtAssetCode is where the code is kept until btnUpdateImprove_Click sends it
                // through ImprovedPriceData.
                txtAssetCode.Text = dt.Rows[0].ItemArray[7].ToString();
                //
                RenderPanel4();
            }
            else
            {
                RadNotification1.Text = "ይቅርታ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        protected void cbxImprovementHouseCode_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // The house version of the re-pricing selection: the same lookup by the code after '|'
            // and the same column layout.
            AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
            // Let's split the asset code
            // To get the code of it .
            string[] ids = cbxImprovementHouseCode.SelectedItem.Text.Split('|');
            //
            DataTable dt = apmc.LoadEstimatedAssetPriceByCode(ids[1]);
            //
            if (dt.Rows.Count > 0)
            {
                // The asset code is stored first here; the order makes no difference, since every
                // value comes from the same row.
                txtAssetCode.Text = dt.Rows[0].ItemArray[7].ToString();
                //
                txtOldSallingPrice.Text = dt.Rows[0].ItemArray[0].ToString();
                txtOldDailyRentingPrice.Text = dt.Rows[0].ItemArray[1].ToString();
                txtOldMonthlyRentingPrice.Text = dt.Rows[0].ItemArray[2].ToString();
                txtOldAnnualRentingPrice.Text = dt.Rows[0].ItemArray[3].ToString();
                //
                if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[4].ToString()))
                    txtOldEstimatedDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[4].ToString());

                txtOldDescription.Text = dt.Rows[0].ItemArray[5].ToString();
                txtOldBossEstimator.Text = dt.Rows[0].ItemArray[6].ToString();
                //
                RenderPanel4();
            }
            else
            {
                RadNotification1.Text = "ይቅርታ! ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        //
        protected void lbxAssetPriceInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            AssetPriceMaintinanceController apmc = new AssetPriceMaintinanceController();
            // The LoadAssetPriceInformation overload with an id returns a different column order
            // from LoadEstimatedAssetPrice, used by lbxQusaqusInformation_SelectedIndexChanged.
            DataTable dt = apmc.LoadAssetPriceInformation(Convert.ToInt32(lbxAssetPriceInformation.SelectedValue));
            //
            if (dt.Rows.Count > 0)
            {
                // Column layout: 1 type, 2 house id, 3 asset id, 4 selling, 5 daily, 6 monthly, 7
                // annual, 8 description, 9 date, 10 estimator name.
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    cbxAssetType.SelectedValue = dt.Rows[0].ItemArray[1].ToString();
                else cbxAssetType.ClearSelection();

                // Setting the house and asset combos from the stored ids lets EstimatedPriceData
                // read them back on update.
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    cbxHouseCode.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                else cbxHouseCode.ClearSelection();

                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    cbxAssetNameWithCode.SelectedValue = dt.Rows[0].ItemArray[3].ToString();
                else cbxAssetNameWithCode.ClearSelection();

                // Here column 4 is the selling price, while in
                // lbxQusaqusInformation_SelectedIndexChanged column 4 is the daily rent; the two
                // readers must each match their own query.
                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtSellingPrice.Text = dt.Rows[0].ItemArray[4].ToString();
                else txtSellingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtDailyRentingPrice.Text = dt.Rows[0].ItemArray[5].ToString();
                else txtDailyRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtMonthlyRentingPrice.Text = dt.Rows[0].ItemArray[6].ToString();
                else txtMonthlyRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[7].ToString() != "")
                    txtAnnualRentingPrice.Text = dt.Rows[0].ItemArray[7].ToString();
                else txtAnnualRentingPrice.Text = string.Empty;

                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtDescription.Text = dt.Rows[0].ItemArray[8].ToString();
                else txtDescription.Text = string.Empty;

                // The date is shown through ChangeToEthiopian, the same as in the other loaders.
                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    txtEstimationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[9].ToString());
                else txtEstimationDate.Text = string.Empty;

                // This handler fills the estimator name but does not call RenderUpdate, so the
                // button state stays as it was.
                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtEstimatedBossName.Text = dt.Rows[0].ItemArray[10].ToString();
                else txtEstimatedBossName.Text = string.Empty;
            }
        }        
    }
}
