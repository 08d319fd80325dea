/*
 * Lets an approver review pending asset transactions of four type codes and confirm or reject each
 * one. The list is filled from the asset transaction controller. Selecting an entry reads its type
 * code, calls the matching render method, and fills the customer, asset, quantity and date fields.
 * It then looks up the available amount for the asset code and counts the days between the start
 * and returning dates. Confirming sends the selection, comment, decision, date and session user as
 * a string dictionary, and on success reloads the list and hides the details. Dates are shown in
 * the Ethiopian calendar and converted back to Gregorian for the day count.
 */
using System;

using System.Collections.Generic;
using System.Data;

using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.AssetControllers;
using System.Globalization;


namespace ZENNORIA.Confirmations
{
    public partial class AssetTransactions : BasePage
    {
        ZENNORIA.Registrations.AssetRegistration.Asset_Wuset_Kiray_Sitota_SHiyach tr = new ZENNORIA.Registrations.AssetRegistration.Asset_Wuset_Kiray_Sitota_SHiyach();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs on the first request only. It hides the details, sets today's Ethiopian date,
            // fills the list and copies the approver name from Session["UserFullName"], which must
            // be present. Postbacks keep these values through view state.
            if (!IsPostBack)
            {
                RenderCopmponentsNon();
                txtConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                FillAssetConfirmationListBox();
                txtBossName.Text = Session["UserFullName"].ToString();
            }
        }
        #region ================ Function  ================
        /// <summary>
        /// Reveals only the decision controls and the approver name. The selection handler calls it
        /// first, and the type-specific render method that follows shows the remaining fields.
        /// </summary>
        private void RenderCopmponents()
        {
            btnConfirm.Visible = true;
            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            image3.Visible = true;
        }

        private void RenderCopmponentsNon()
        {
            // Hides every detail control, labels included. It is used on first load, by the Clear
            // button and after a successful confirmation, so the page returns to showing only the
            // list and the notification.
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            image3.Visible = false;

            lblCurrentAmount.Visible = false;
            txtCurrentAmount.Visible = false;

            lblQuseCode.Visible = false;
            txtQuseCode.Visible = false;

            lblRequestedQuantity.Visible = false;
            txtRequestedQuantity.Visible = false;

            txtComment.Visible = false;
            rbxConfirmationType.Visible = false;
            btnConfirm.Visible = false;
            btnClear.Visible = false;

            lblCustomerFulName.Visible = false;
            txtCustomerName.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;

            txtRequestedDate.Visible = false;
            lblRequestedDate.Visible = false;
            txtComment.Visible = false;
            rbxConfirmationType.Visible = false;

            lblQuseType.Visible = false;
            txtQuseType.Visible = false;

            lblQuseName.Visible = false;
            txtQuseType.Visible = false;

            lblTrnasctionType.Visible = false;
            txtTransactionType.Visible = false;

            txtQuseName.Visible = false;
            lblQuseName.Visible = false;


            lblComment.Visible = false;
            lblConfirmationDate.Visible = false;
            txtConfirmationDate.Visible = false;

            btnConfirm.Visible = false;
            btnClear.Visible = false;

            txtComment.Visible = false;
            rbxConfirmationType.Visible = false;
        }

        /// <summary>
        /// Layout for type code 2. It shows the quantity, code, available amount, customer,
        /// requested date, type, name and transaction type fields and sets the customer label
        /// caption for this type. It hides the start date, returning date and day count.
        /// </summary>
        private void RenderSitota()
        {
            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;

            txtRequestedQuantity.Visible = true;
            lblRequestedQuantity.Visible = true;

            lblComment.Visible = true;
            lblConfirmationDate.Visible = true;
            txtConfirmationDate.Visible = true;

            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            lblQuseCode.Visible = true;
            txtQuseCode.Visible = true;

            lblCustomerFulName.Text = "የተቀባይ ሙሉ ስም";
            lblCustomerFulName.Visible = true;
            txtCustomerName.Visible = true;

            lblCustomerFulName.Visible = true;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;
            txtRequestedDate.Visible = true;
            lblRequestedDate.Visible = true;
            lblQuseType.Visible = true;
            txtQuseType.Visible = true;
            lblQuseName.Visible = true;
            txtQuseType.Visible = true;
            lblTrnasctionType.Visible = true;
            txtTransactionType.Visible = true;

            txtQuseName.Visible = true;
            lblQuseName.Visible = true;

            btnConfirm.Visible = true;
            btnClear.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;
            image3.Visible = true;
        }

        /// <summary>
        /// Layout for type code 1. It shows the comment, decision, quantity, available amount,
        /// customer, start date, returning date, day count, requested date, type, name and
        /// transaction type fields, with its own customer label caption.
        /// </summary>
        private void RenderWuset()
        {
            txtComment.Visible = true;

            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            rbxConfirmationType.Visible = true;
            lblComment.Visible = true;

            btnConfirm.Enabled = true;
            btnClear.Enabled = true;
            
            txtRequestedQuantity.Visible = true;
            lblRequestedQuantity.Visible = true;

            lblConfirmationDate.Visible = true;
            txtConfirmationDate.Visible = true;

            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            lblQuseCode.Enabled = true;
            txtQuseCode.Enabled = true;

            lblCustomerFulName.Text = "የተዋሽ ሙሉ ስም";
            lblCustomerFulName.Visible = true;
            txtCustomerName.Visible = true;
            
            lblRetutningDate.Visible = true;
            txtReturningDate.Visible = true;

            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblNoOfDays.Visible = true;
            txtNumberOfDays.Visible = true;
                        
            txtRequestedDate.Visible = true;
            lblRequestedDate.Visible = true;
            lblQuseType.Visible = true;
            txtQuseType.Visible = true;
            lblQuseName.Visible =true ;
            txtQuseType.Visible = true;
            lblTrnasctionType.Visible = true;
            txtTransactionType.Visible = true;            
            txtQuseName.Visible = true;
            lblQuseName.Visible = true;

            btnConfirm.Visible = true;
            btnClear.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;
            image3.Visible = true;
        }
        /// <summary>
        /// Layout for type code 3. It shows the code field together with the start date, returning
        /// date and day count, and sets its own customer label caption.
        /// </summary>
        private void RenderKiray()
        {
            btnConfirm.Enabled = true;
            btnClear.Enabled = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;
            image3.Visible = true;

            lblRequestedQuantity.Visible = true;
            txtRequestedQuantity.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;
            lblComment.Visible = true;
            
            lblConfirmationDate.Visible = true;
            txtConfirmationDate.Visible = true;

            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            lblQuseCode.Visible = true;
            txtQuseCode.Visible = true;

            lblCustomerFulName.Text = "የተከራይ ሙሉ ስም";
            lblCustomerFulName.Visible = true;
            txtCustomerName.Visible = true;


            lblRetutningDate.Visible = true;
            txtReturningDate.Visible = true;

            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblNoOfDays.Visible = true;
            txtNumberOfDays.Visible = true;

            txtRequestedDate.Visible = true;
            lblRequestedDate.Visible = true;
            lblQuseType.Visible = true;
            txtQuseType.Visible = true;
            lblQuseName.Visible = true;
            txtQuseType.Visible = true;

            txtQuseName.Visible = true;
            lblQuseName.Visible = true;
            lblTrnasctionType.Visible = true;
            txtTransactionType.Visible = true;

            btnConfirm.Visible = true;
            btnClear.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;
            image3.Visible = true;
        }
        /// <summary>
        /// Layout for type code 4. It hides the start and returning dates and sets its own customer
        /// caption. It does not touch the day-count controls or the approver name, which
        /// RenderCopmponents has already shown.
        /// </summary>
        private void RenderShiyach()
        {
            lblCustomerFulName.Visible = true;
            btnConfirm.Enabled = true;
            btnClear.Enabled = true;
            lblRequestedQuantity.Visible = true;
            txtRequestedQuantity.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;
            lblComment.Visible = true;

            lblConfirmationDate.Visible = true;
            txtConfirmationDate.Visible = true;

            lblCurrentAmount.Visible = true;
            txtCurrentAmount.Visible = true;

            lblQuseCode.Enabled = true;
            txtQuseCode.Enabled = true;

            lblCustomerFulName.Text = "የገዢ ሙሉ ስም";
            txtCustomerName.Visible = true;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;
            txtQuseType.Visible = true;
            lblQuseType.Visible = true;
            txtQuseName.Visible = true;
            lblQuseName.Visible = true;
            txtRequestedDate.Visible = true;
            lblRequestedDate.Visible = true;
            lblTrnasctionType.Visible = true;
            txtTransactionType.Visible = true;

            btnConfirm.Visible = true;
            btnClear.Visible = true;

            txtComment.Visible = true;
            rbxConfirmationType.Visible = true;
        }

        /// <summary>
        /// Refills the pending list from LoadBossUnconfirmedTransactions. Column 0 is the item
        /// value, later parsed as the integer id, and column 1 is the text shown. Clearing first
        /// avoids duplicates when the list is refilled after a confirmation. An empty result shows
        /// a red notice instead of the green prompt.
        /// </summary>
        private void FillAssetConfirmationListBox()
        {
            var controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable dtUnconfimedTransactions = controller.LoadBossUnconfirmedTransactions();
            lbxBossUnconfirmedInformation.Items.Clear();
            if (dtUnconfimedTransactions.Rows.Count > 0)
            {
                for (int i = 0; i < dtUnconfimedTransactions.Rows.Count; i++)
                {
                    var li = new System.Web.UI.WebControls.ListItem();
                    li.Value = dtUnconfimedTransactions.Rows[i].ItemArray[0].ToString();
                    li.Text = dtUnconfimedTransactions.Rows[i].ItemArray[1].ToString();
                    lbxBossUnconfirmedInformation.Items.Add(li);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = System.Drawing.Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true;
            }
        }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the value is parsed in the current
        /// culture, reformatted in month/day/year order and converted to the Ethiopian calendar.
        /// Unparsable text throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            else
            {
                ZENNORIA.Supporting_Tools.DateConverter conv = new ZENNORIA.Supporting_Tools.DateConverter();
                string usDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                string d = conv.ConvertToEthiopian2(usDate);
                return d;
            }
        }

        /// <summary>
        /// Payload for SendBossConfirmationData. All five keys are always added with the raw
        /// control values, so an empty comment is sent as "" rather than null, unlike the
        /// withdrawal page. When nothing is selected in the list, Id is sent empty.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            var dic = new Dictionary<string, string>();
            dic.Add("Id", lbxBossUnconfirmedInformation.SelectedValue);
            dic.Add("Boss_Comment", txtComment.Text);
            dic.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            dic.Add("Confirmation_Date", txtConfirmationDate.Text);
            dic.Add("UserID", Session["UserID"].ToString());
            return dic;
        }

        /// <summary>
        /// Asks the controller for an int array for the asset code currently in txtQuseCode. The
        /// selection handler makes the same call inline and reads element 1 as the available
        /// amount.
        /// </summary>
        public int[] GetIDAndAvalainleAmmount()
        {
            var controller = new QusaquseInformationController();
            return controller.GetQuseIDAndAvailaileblaAmountForGivenCode(txtQuseCode.Text);
        }
        #endregion

        #region ================ Event Hadler ================
        /// <summary>
        /// Acts only when an item is selected. Column 1 of the row holds the type code, "1" to "4",
        /// which picks the render method and the transaction type caption. An unknown code leaves
        /// only the controls shown by RenderCopmponents visible. Columns 8, 6, 7, 2, 3, 4, 5 and 17
        /// then fill the customer name, start date, returning date, type, name, code, quantity and
        /// requested date, with the three dates converted to Ethiopian. An empty column clears its
        /// field, so no value from a previously selected row stays on screen.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedInformation.SelectedValue != "")
            {
                RenderCopmponents();
                var controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                DataTable dt = controller.LoadTransactionInformation(Convert.ToInt32(lbxBossUnconfirmedInformation.SelectedValue));
                if (dt.Rows.Count > 0)
                {
                    if (dt.Rows[0].ItemArray[1].ToString() == "1")//wuset
                    {
                        RenderWuset();
                        txtTransactionType.Text = "ውሰት";
                    }
                    
                    if (dt.Rows[0].ItemArray[1].ToString() == "2")//sitota
                    {
                        RenderSitota();
                        txtTransactionType.Text = "ስጦታ";
                    }
                    if (dt.Rows[0].ItemArray[1].ToString() == "3")//kiray
                    {
                        RenderKiray();
                        txtTransactionType.Text = "ኪራይ";
                    }
                    if (dt.Rows[0].ItemArray[1].ToString() == "4")//shiyach
                    {
                        RenderShiyach();
                        txtTransactionType.Text = "ሽያጭ";
                    }
                    if (dt.Rows[0].ItemArray[8].ToString() != "")
                        txtCustomerName.Text = dt.Rows[0].ItemArray[8].ToString();
                    else
                        txtCustomerName.Text = string.Empty;
                    if (dt.Rows[0].ItemArray[6].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[6].ToString());
                    else
                        txtStartDate.Text = string.Empty;
                    if (dt.Rows[0].ItemArray[7].ToString() != "")
                        txtReturningDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[7].ToString());
                    else
                        txtReturningDate.Text = string.Empty;                    
                    if (dt.Rows[0].ItemArray[2].ToString() != "")
                        txtQuseType.Text = dt.Rows[0].ItemArray[2].ToString();
                    else
                        txtQuseType.Text = string.Empty;                    
                    if (dt.Rows[0].ItemArray[3].ToString() != "")
                        txtQuseName.Text = dt.Rows[0].ItemArray[3].ToString();
                    else
                        txtQuseName.Text = string.Empty;                    
                    if (dt.Rows[0].ItemArray[4].ToString() != "")
                        txtQuseCode.Text = dt.Rows[0].ItemArray[4].ToString();
                    else
                        txtQuseCode.Text = string.Empty;                    
                    if (dt.Rows[0].ItemArray[5].ToString() != "")
                        txtRequestedQuantity.Text = dt.Rows[0].ItemArray[5].ToString();
                    else
                        txtRequestedQuantity.Text = string.Empty;                    
                    if (dt.Rows[0].ItemArray[17].ToString() != "")
                        txtRequestedDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[17].ToString());
                    else
                        txtRequestedDate.Text = string.Empty;
                    // The available amount and day count are filled in only when column 2 does not
                    // equal that one type name. txtQuseCode must already be set from column 4,
                    // because the lookup reads it, and the returned array must have an element at
                    // index 1.
                    if (dt.Rows[0].ItemArray[2].ToString() != "ኪራይ ቤቶች")
                    {
                        var contr = new QusaquseInformationController();
                        int[] features = contr.GetQuseIDAndAvailaileblaAmountForGivenCode(txtQuseCode.Text);
                        txtCurrentAmount.Text = "" + features[1];

                        // Both date boxes hold Ethiopian strings, so each one is converted back to
                        // Gregorian and parsed with en-US rules before subtracting.
                        // Convert.ToInt32 rounds TotalDays, and a zero result is shown as 1. For
                        // example, dates three days apart give 3, equal dates give 1, and a
                        // missing date gives 0.
                        if (!String.IsNullOrEmpty(txtReturningDate.Text) & !String.IsNullOrEmpty(txtStartDate.Text))
                        {
                            ZENNORIA.Supporting_Tools.DateConverter conv = new ZENNORIA.Supporting_Tools.DateConverter();
                            IFormatProvider theCultureInfo = new CultureInfo("en-US", true);
                            TimeSpan ts = (Convert.ToDateTime(DateTime.Parse(conv.ConvertToGregorian(txtReturningDate.Text), theCultureInfo))) - Convert.ToDateTime(DateTime.Parse(conv.ConvertToGregorian(txtStartDate.Text), theCultureInfo));
                            if (Convert.ToInt32(ts.TotalDays) == 0)
                                txtNumberOfDays.Text = "1";//In order to be return date and start date must be different
                            else
                                txtNumberOfDays.Text = (Convert.ToInt32(ts.TotalDays)).ToString();
                        }
                        else
                        {
                            txtNumberOfDays.Text = "0";
                        }
                    }
                }
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Hides the details but leaves the text, the list selection and the list itself
            // unchanged.
            RenderCopmponentsNon();
        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            //Check for radio buttom selection is made or not
            if (rbxConfirmationType.SelectedValue != "")
            {
                //validate the comment if the selected radio button is Yakyedal
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 | txtComment.Text != "")
                {
                    var controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                    // Reached only when a decision is selected and either its value is 1 or a
                    // comment has been entered. On success the list is refilled first so it
                    // reflects what the controller now reports as pending; then the details are
                    // hidden and the comment and decision are cleared. On failure the inputs stay
                    // in place for a retry.
                    if (controller.SendBossConfirmationData(this.BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillAssetConfirmationListBox();
                        RenderCopmponentsNon();
                        txtComment.Text = string.Empty;
                        rbxConfirmationType.ClearSelection();
                    }
                    else
                    {
                        RadNotification1.Text = "ይቅርታ አልተላከም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = " እባክዎትን ለለመፈቀዱ መልክት ያስቀምጡ";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "እባክዎትን የፈቃድ ማረጋገጫወን ይምረጡ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }            
        }

        protected void txtQuseCode_TextChanged(object sender, EventArgs e)
        {
        }

        protected void txtBossName_TextChanged(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
