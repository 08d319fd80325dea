/*
 * Records the return of borrowed or rented items and then prints a return confirmation letter. On
 * first load the page hides the detail form and fills two list boxes from
 * Asset_Wuset_Kiray_Sitota_Shiyach_Controller: one of outstanding transactions and one of overdue
 * ones. Choosing an item reloads that transaction's row, copies its columns by position into the
 * form, and picks which fields to show from its type code and quse type. The confirm handler saves
 * either an item return followed by a quantity update, or a house return, and then reveals the
 * letter button. State between postbacks lives only in the controls, above all the transaction id
 * box, and in the Session entries UserFullName and UserID.
 */
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Collections.Generic;
using System.Data;

namespace ZENNORIA.Confirmations
{
    /// <summary>
    /// Each handler builds fresh controller instances for its own call, so no data object survives
    /// between requests; the controls carry the selected transaction forward from one postback to
    /// the next.
    /// </summary>
    public class ReturningAsset : ZENNORIA.Administrator.BasePage
    {
        protected System.Web.UI.UpdatePanel UpdatePanel1;
        protected System.Web.UI.WebControls.Panel Panel2;
        protected System.Web.UI.WebControls.Label lblUnconfirmedNotification;
        protected System.Web.UI.WebControls.Button btnDeadlinePassedTransactions;
        protected System.Web.UI.WebControls.Label lblDeadLineNotification;
        /// <summary>
        /// Filled by BorrowedAndRentedAssetList. Each item's Value is column 0 of the loaded table
        /// and its Text is column 1. The value is converted with Convert.ToInt32 when an item is
        /// chosen, and again in the house return path.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbxBorrowedAndRentedList;
        /// <summary>
        /// Uses the same Value/Text layout, filled by DeadLinePassedBorrowedAndRentedAssetList. It
        /// is hidden on first load until btnDeadlinePassedTransactions is clicked.
        /// </summary>
        protected System.Web.UI.WebControls.ListBox lbxDeadlinePassedBorrowedAndRentedList;
        protected System.Web.UI.WebControls.Label lblUnconfirnedCustomerFulName;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedCustomerName;
        protected System.Web.UI.WebControls.Label lblUnconfirnedTrnasctionType;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedTransactionType;
        /// <summary>
        /// Holds the id of the loaded transaction. The outstanding-list handler fills it from
        /// column 0 of the loaded row, and the overdue-list handler fills it from the selected
        /// item's value. ReturnedAssetData sends it as Id, and the letter handler parses it with
        /// Convert.ToInt32, so it must hold a whole number before the letter button is used.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtTransactonId;
        protected System.Web.UI.WebControls.Label lblUnconfirnedQuseType;
        /// <summary>
        /// Its text decides the branch in both selection handlers and in the confirm handler. One
        /// exact string sends the transaction down the house path; any other text, including empty,
        /// is treated as an item with quantities.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedQuseType;
        protected System.Web.UI.WebControls.Label lblUnconfirnedQuseName;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedQuseName;
        protected System.Web.UI.WebControls.Label lblUnconfirnedRequestedDate;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedRequestedDate;
        protected System.Web.UI.WebControls.Label lblUnconfirnedQuseCode;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedQuseCode;
        protected System.Web.UI.WebControls.Label lblUnconfirmedStartDate;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedStartDate;
        protected System.Web.UI.WebControls.Label lblUnconfirnedRetutningDate;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedReturningDate;
        protected System.Web.UI.WebControls.Label lblBossConfirmationDate;
        protected System.Web.UI.WebControls.TextBox txtBossConfirmationDate;
        protected System.Web.UI.WebControls.Label lblFinanceCOnfirmationDate;
        protected System.Web.UI.WebControls.TextBox txtFinanceConfirmationDate;
        protected System.Web.UI.WebControls.Label lblUnconfirnedQuseQuantity;
        /// <summary>
        /// Filled from column 5 of the transaction row; the remaining-quantity handler subtracts
        /// the returned count from this value.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedQuseQuantity;
        protected System.Web.UI.WebControls.Label lblUnconfinNumberOfDays;
        protected System.Web.UI.WebControls.TextBox txtUnconfirnedNumberOfDays;
        protected System.Web.UI.WebControls.Label lbltNumberOfReturnedQuantities;
        /// <summary>
        /// Must parse as an int, or an item return is refused before SaveRetuns is called.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtNumberOfReturnedQuantities;
        protected System.Web.UI.WebControls.Label lblNumberOfRemainingQuantities;
        protected System.Web.UI.WebControls.TextBox txtNumberOfRemainingQuantities;
        protected System.Web.UI.WebControls.Label lblComment;
        protected System.Web.UI.WebControls.TextBox txtComment;
        protected System.Web.UI.WebControls.Label lblSkReturnerName;
        protected System.Web.UI.WebControls.TextBox txtSkReturnerName;
        protected System.Web.UI.WebControls.Label lblReturnigDate;
        /// <summary>
        /// Prefilled on first load with the converted current UTC date and sent as Returning_Date.
        /// The house path passes its text straight to SaveHouseRetuns.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox txtReturnigDate;
        protected System.Web.UI.WebControls.Image image4;
        protected System.Web.UI.WebControls.Button btnClear;
        protected System.Web.UI.WebControls.Button btnSaveReturns;
        protected System.Web.UI.WebControls.Button btnGenerateConfirmationLetter;
        /// <summary>
        /// Stays hidden until a letter is generated; its Report is replaced on each click of the
        /// letter button.
        /// </summary>
        protected Telerik.ReportViewer.WebForms.ReportViewer rvReturnConirmationLeter;
        /// <summary>
        /// A single notification control carries every success and failure message on the page. The
        /// Ok and Deny content icons tell the two kinds apart.
        /// </summary>
        protected Telerik.Web.UI.RadNotification RadNotification1;

        /// <summary>
        /// Runs its setup only on the first request, so postbacks keep whatever visibility and list
        /// contents the handlers left. The order matters: the form is hidden first, then both lists
        /// are filled (which makes their notification labels visible), and then the overdue list
        /// and its label are hidden again so that only the button reveals them.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderUnconfirnedCopmponentsNon();
                BorrowedAndRentedAssetList();
                DeadLinePassedBorrowedAndRentedAssetList();
                // The current UTC date is rendered with the server culture's short date pattern
                // and passed through ChangeToEthiopian, which parses it back with that same
                // culture. If conversion fails, the box gets null.
                txtReturnigDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                lbxDeadlinePassedBorrowedAndRentedList.Visible = false;
                lblDeadLineNotification.Visible = false;
                rvReturnConirmationLeter.Visible = false;
                // Expects Session["UserFullName"] to be set; if the entry is missing, ToString
                // throws and the first load fails.
                txtSkReturnerName.Text = Session["UserFullName"].ToString();
                btnGenerateConfirmationLetter.Visible = false;
            }
        }
        /// <summary>
        /// Returns an empty string for null or empty input, the converter's result for a parsable
        /// date, and null when parsing or conversion throws. Callers therefore see three kinds of
        /// result. A valid date is reformatted to a month/day/year layout before
        /// ConvertToEthiopian2 receives it, so the converter gets one layout whatever pattern the
        /// input used.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dateConverter = new DateConverter();
                    // Convert.ToDateTime parses with the current culture, so the input must follow
                    // that culture's pattern. The callers pass either a short date rendered the
                    // same way or a column value's ToString.
                    string dateString = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dateConverter.ConvertToEthiopian2(dateString);
                }
                return "";
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Hides the detail form's labels and boxes and its Clear and Save buttons, but not the
        /// transaction id box or the letter button. It is used on first load, after a successful
        /// save and by btnClear. It changes visibility only and leaves the box text in place.
        /// </summary>
        private void RenderUnconfirnedCopmponentsNon()
        {
            lblSkReturnerName.Visible = false;
            txtSkReturnerName.Visible = false;
            image4.Visible = false;
            lblSkReturnerName.Visible = false;
            txtSkReturnerName.Visible = false;
            image4.Visible = false;
            lblUnconfirnedQuseCode.Visible = false;
            txtUnconfirnedQuseCode.Visible = false;
            lblNumberOfRemainingQuantities.Visible = false;
            txtNumberOfRemainingQuantities.Visible = false;
            lbltNumberOfReturnedQuantities.Visible = false;
            txtNumberOfReturnedQuantities.Visible = false;
            txtComment.Visible = false;
            lblComment.Visible = false;
            lblReturnigDate.Visible = false;
            txtReturnigDate.Visible = false;
            btnClear.Visible = false;
            btnSaveReturns.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            txtFinanceConfirmationDate.Visible = false;
            lblFinanceCOnfirmationDate.Visible = false;
            lblUnconfirmedStartDate.Visible = false;
            lblUnconfirnedCustomerFulName.Visible = false;
            txtUnconfirnedCustomerName.Visible = false;
            txtUnconfirnedStartDate.Visible = false;
            lblUnconfirnedRetutningDate.Visible = false;
            txtUnconfirnedReturningDate.Visible = false;
            lblUnconfinNumberOfDays.Visible = false;
            txtUnconfirnedNumberOfDays.Visible = false;
            txtUnconfirnedQuseQuantity.Visible = false;
            lblUnconfirnedQuseQuantity.Visible = false;
            txtUnconfirnedRequestedDate.Visible = false;
            lblUnconfirnedRequestedDate.Visible = false;
            lblUnconfirnedQuseType.Visible = false;
            txtUnconfirnedQuseType.Visible = false;
            lblUnconfirnedQuseName.Visible = false;
            txtUnconfirnedQuseType.Visible = false;
            lblUnconfirnedTrnasctionType.Visible = false;
            txtUnconfirnedTransactionType.Visible = false;
            txtUnconfirnedQuseName.Visible = false;
            lblUnconfirnedQuseName.Visible = false;
        }
        /// <summary>
        /// Shows the form for a transaction with type code 1. The returner, returned and remaining
        /// counts, comment, returning date and boss-confirmation fields appear, while the
        /// finance-confirmation pair is forced hidden. Start date, record returning date, quantity
        /// and day count are left to the selection handler, which shows or hides them by quse type.
        /// The last line sets the customer-name label to this layout's caption.
        /// </summary>
        private void RenderUnconfirnedWuset()
        {
            lblSkReturnerName.Visible = true;
            txtSkReturnerName.Visible = true;
            image4.Visible = true;
            lblSkReturnerName.Visible = true;
            txtSkReturnerName.Visible = true;
            image4.Visible = true;
            lblComment.Visible = true;
            lblUnconfirnedQuseCode.Visible = true;
            txtUnconfirnedQuseCode.Visible = true;
            lblNumberOfRemainingQuantities.Visible = true;
            txtNumberOfRemainingQuantities.Visible = true;
            lbltNumberOfReturnedQuantities.Visible = true;
            txtNumberOfReturnedQuantities.Visible = true;
            txtComment.Visible = true;
            lblUnconfirnedRetutningDate.Visible = true;
            txtReturnigDate.Visible = true;
            btnClear.Visible = true;
            btnSaveReturns.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            txtFinanceConfirmationDate.Visible = false;
            lblFinanceCOnfirmationDate.Visible = false;
            lblUnconfirnedCustomerFulName.Visible = true;
            txtUnconfirnedCustomerName.Visible = true;
            txtUnconfirnedRequestedDate.Visible = true;
            lblUnconfirnedRequestedDate.Visible = true;
            lblUnconfirnedQuseType.Visible = true;
            txtUnconfirnedQuseType.Visible = true;
            lblUnconfirnedQuseName.Visible = true;
            txtUnconfirnedQuseType.Visible = true;
            lblUnconfirnedTrnasctionType.Visible = true;
            txtUnconfirnedTransactionType.Visible = true;
            txtUnconfirnedQuseName.Visible = true;
            lblUnconfirnedQuseName.Visible = true;
            lblUnconfirnedCustomerFulName.Text = "የተዋሽ ሙሉ ስም";
        }
        /// <summary>
        /// Counterpart for type code 3. It shows the same fields as the code 1 layout, except that
        /// the finance-confirmation date and label are shown, and it writes its own caption to the
        /// customer-name label. Because both layouts write that label, whichever ran last decides
        /// the caption.
        /// </summary>
        private void RenderUnconfirnedKiray()
        {
            lblSkReturnerName.Visible = true;
            txtSkReturnerName.Visible = true;
            image4.Visible = true;
            lblComment.Visible = true;
            lblUnconfirnedQuseCode.Visible = true;
            txtUnconfirnedQuseCode.Visible = true;
            lblNumberOfRemainingQuantities.Visible = true;
            txtNumberOfRemainingQuantities.Visible = true;
            lbltNumberOfReturnedQuantities.Visible = true;
            txtNumberOfReturnedQuantities.Visible = true;
            txtComment.Visible = true;
            lblUnconfirnedRetutningDate.Visible = true;
            txtReturnigDate.Visible = true;
            btnClear.Visible = true;
            btnSaveReturns.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            txtFinanceConfirmationDate.Visible = true;
            lblFinanceCOnfirmationDate.Visible = true;
            lblUnconfirnedCustomerFulName.Visible = true;
            txtUnconfirnedCustomerName.Visible = true;
            txtUnconfirnedRequestedDate.Visible = true;
            lblUnconfirnedRequestedDate.Visible = true;
            lblUnconfirnedQuseType.Visible = true;
            txtUnconfirnedQuseType.Visible = true;
            lblUnconfirnedQuseName.Visible = true;
            txtUnconfirnedQuseType.Visible = true;
            lblUnconfirnedTrnasctionType.Visible = true;
            txtUnconfirnedTransactionType.Visible = true;
            txtUnconfirnedQuseName.Visible = true;
            lblUnconfirnedQuseName.Visible = true;
            lblUnconfirnedCustomerFulName.Text = "የተከራይ ሙሉ ስም";
        }
        /// <summary>
        /// Rebuilds the outstanding list from LoadBorrowedAndRentedListTransactions. Old items are
        /// cleared first, so calling this again after each save does not duplicate entries. With at
        /// least one row the notification label shows a prompt in blue; with none it shows a notice
        /// in red. The label is made visible in both cases.
        /// </summary>
        private void BorrowedAndRentedAssetList()
        {
            var asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable transactionList;
            transactionList = asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadBorrowedAndRentedListTransactions();
            lbxBorrowedAndRentedList.Items.Clear();
            if (transactionList.Rows.Count > 0)
            {
                for (int i = 0; i < transactionList.Rows.Count; i++)
                {
                    var lst = new System.Web.UI.WebControls.ListItem();
                    // Columns are read by position. Column 0 must be the transaction id that the
                    // selection handler converts to int, and column 1 is the display text.
                    lst.Value = transactionList.Rows[i].ItemArray[0].ToString();
                    lst.Text = transactionList.Rows[i].ItemArray[1].ToString();
                    lbxBorrowedAndRentedList.Items.Add(lst);

                }
                lblUnconfirmedNotification.Text = "ወደ ቀጣይ ሂደት ለመሄድ ከዝርዝሩ ይምረጡ ";
                lblUnconfirmedNotification.ForeColor = System.Drawing.Color.Blue;
                lblUnconfirmedNotification.Visible = true;
            }
            else
            {
                lblUnconfirmedNotification.Text = "ለጊዜው ያልተመለሰ ቁስ የለም";
                lblUnconfirmedNotification.ForeColor = System.Drawing.Color.Red;
                lblUnconfirmedNotification.Visible = true;
            }
        }

        /// <summary>
        /// Follows the same steps as BorrowedAndRentedAssetList, but uses
        /// LoadDeadLinePassedBorrowedAndRentedAssetList and fills the overdue list and its label.
        /// It runs only on first load, so the overdue list is not refreshed after a save.
        /// </summary>
        private void DeadLinePassedBorrowedAndRentedAssetList()
        {
            var asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable transactionList;
            transactionList = asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadDeadLinePassedBorrowedAndRentedAssetList();
            lbxDeadlinePassedBorrowedAndRentedList.Items.Clear();
            if (transactionList.Rows.Count > 0)
            {
                for (int i = 0; i < transactionList.Rows.Count; i++)
                {
                    var lst = new System.Web.UI.WebControls.ListItem();
                    lst.Value = transactionList.Rows[i].ItemArray[0].ToString();
                    lst.Text = transactionList.Rows[i].ItemArray[1].ToString();
                    lbxDeadlinePassedBorrowedAndRentedList.Items.Add(lst);

                }
                lblDeadLineNotification.Text = "ወደ ቀጣይ ሂደት ለመሄድ ከዝርዝሩ ይምረጡ ";
                lblDeadLineNotification.ForeColor = System.Drawing.Color.Blue;
                lblDeadLineNotification.Visible = true;
            }
            else
            {
                lblDeadLineNotification.Text = "ለጊዜው ብጊዜያቸው ያልተመለሱ ቁሶች የሉም";
                lblDeadLineNotification.ForeColor = System.Drawing.Color.Red;
                lblDeadLineNotification.Visible = true;
            }
        }
        /// <summary>
        /// Passes a quse id and the returned count to
        /// QusaquseInformationController.SetReturnedQuseQuantity. It is called only after
        /// SaveRetuns reports success, so a failed save leaves the stored quantity alone.
        /// </summary>
        private void SetQuseQuantity(int id, int quantity)
        {
            var qusaquseInformationController = new QusaquseInformationController();
            qusaquseInformationController.SetReturnedQuseQuantity(id, quantity);
        }


        /// <summary>
        /// Builds the name/value map handed to SaveRetuns. Each of the six keys is added exactly
        /// once, so Add never meets a duplicate. An empty box becomes a null value rather than an
        /// empty string; for example, an empty comment box sends Comment = null. Id is the only key
        /// copied as is, so it can be an empty string.
        /// </summary>
        private Dictionary<string, string> ReturnedAssetData()
        {
            Dictionary<string, string> returningTransactionData = new Dictionary<string, string>();
            if (txtNumberOfReturnedQuantities.Text != "")
                returningTransactionData.Add("Quantity", txtNumberOfReturnedQuantities.Text);
            else returningTransactionData.Add("Quantity", null);
            if (txtComment.Text != "")
                returningTransactionData.Add("Comment", txtComment.Text);
            else returningTransactionData.Add("Comment", null);
            if (txtNumberOfRemainingQuantities.Text != "")
                returningTransactionData.Add("Remainig_Quanity", txtNumberOfRemainingQuantities.Text);
            else returningTransactionData.Add("Remainig_Quanity", null);
            if (txtReturnigDate.Text != "")
                returningTransactionData.Add("Returning_Date", txtReturnigDate.Text);
            else returningTransactionData.Add("Returning_Date", null);
            // The returner box only decides whether this entry is null. The value actually sent is
            // Session["UserID"], which must exist whenever the box has text.
            if (txtSkReturnerName.Text != "")
                returningTransactionData.Add("SkReturner_Name", Session["UserID"].ToString());
            else returningTransactionData.Add("SkReturner_Name", null);
            // The transaction id comes from the id box, set by whichever list was last used.
            returningTransactionData.Add("Id", txtTransactonId.Text);
            return returningTransactionData;

        }

        /// <summary>
        /// Saves the return shown in the form. Items other than the house quse type need a
        /// whole-number returned count. After a successful SaveRetuns the handler confirms,
        /// refreshes the outstanding list, hides the form, updates the stored quantity and reveals
        /// the letter button. Houses go through SaveHouseRetuns instead. A false result from either
        /// save shows a Deny message and leaves the form as it was.
        /// </summary>
        protected void btnUnconfirnedConfirm_Click(object sender, EventArgs e)
        {
            // Exact string match on the quse type box filled by the selection handler. The house
            // branch skips the quantity parse and the quantity update entirely.
            if (txtUnconfirnedQuseType.Text != "ኪራይ ቤቶች")
            {
                var oquereq = new QusaquseInformationController();
                // Looked up before validation. Element 0 is used later as the quse id for the
                // quantity update; the array is not read anywhere else here.
                var infoArray = oquereq.GetQuseIDAndAvailaileblaAmountForGivenCode(txtUnconfirnedQuseCode.Text);
                var ogra = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                // A return without a whole-number returned quantity is refused before anything is saved.
                int returnedQuantity;
                if (int.TryParse(txtNumberOfReturnedQuantities.Text, out returnedQuantity))
                {
                    // ReturnedAssetData is built at this moment, so it captures the boxes as they
                    // stand, including the remaining count computed by the text-changed handler.
                    if (ogra.SaveRetuns(ReturnedAssetData()))
                    {
                        RadNotification1.Text = " ሂደቱ በትክክል ተፈጸሟል";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // Refreshing the list drops the just-returned transaction if the
                        // controller no longer lists it. txtTransactonId keeps its id, so the
                        // letter button can still find the transaction.
                        BorrowedAndRentedAssetList();
                        RenderUnconfirnedCopmponentsNon();
                        // Runs after the form is hidden. It uses the quantity parsed above rather
                        // than the box text, so the stored update matches what was validated.
                        SetQuseQuantity(infoArray[0], returnedQuantity);
                        btnGenerateConfirmationLetter.Visible = true;

                    }
                    else
                    {
                        RadNotification1.Text = "ይቅርታ ሂደቱ አላለቀም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
            else
            {
                var ogra = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
                var ohous = new HouseController();
                // The transaction id comes from the outstanding list's SelectedValue, not the id
                // box, and Session["UserID"] is converted to int. Both values must parse, or
                // Convert.ToInt32 throws before the save is tried.
                if (ogra.SaveHouseRetuns(Convert.ToInt32(lbxBorrowedAndRentedList.SelectedValue), txtReturnigDate.Text, txtUnconfirnedQuseCode.Text, txtComment.Text, Convert.ToInt32(Session["UserID"].ToString())))
                {
                    RadNotification1.Text = " ሂደቱ በትክክል ተፈጸሟል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    BorrowedAndRentedAssetList();
                    RenderUnconfirnedCopmponentsNon();
                    btnGenerateConfirmationLetter.Visible = true;

                }
                else
                {
                    RadNotification1.Text = "ይቅርታ ሂደቱ አላለቀም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
        }

        protected void txtNumberOfReturnedQuantities_TextChanged(object sender, EventArgs e)
        {
            // Remaining is the quantity on the transaction minus the quantity returned. For
            // example, 5 borrowed and 2 returned gives 3. When either box is empty or not
            // numeric, the remaining box is cleared.
            int totalQuantity, returnedQuantity;
            if (int.TryParse(txtUnconfirnedQuseQuantity.Text, out totalQuantity) && int.TryParse(txtNumberOfReturnedQuantities.Text, out returnedQuantity))
                txtNumberOfRemainingQuantities.Text = (totalQuantity - returnedQuantity) + "";
            else txtNumberOfRemainingQuantities.Text = string.Empty;
        }

        /// <summary>
        /// Loads the chosen outstanding transaction with LoadTransactionInformationForReturn and
        /// copies its first row into the form. Column 1 holds the type code: "1" selects the code 1
        /// layout and "3" the code 3 layout, and each replaces the raw code in the type box with
        /// its caption. Any other code leaves the raw value shown and the layout unchanged. With no
        /// rows, nothing on the form changes.
        /// </summary>
        protected void lbxBorrowedAndRentedList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable transactionList;
            transactionList = asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadTransactionInformationForReturn(Convert.ToInt32(lbxBorrowedAndRentedList.SelectedValue));
            if (transactionList.Rows.Count > 0)
            {
                // Column 0 becomes the transaction id that ReturnedAssetData and the letter
                // handler read later.
                if (transactionList.Rows[0].ItemArray[0].ToString() != "")
                    txtTransactonId.Text = transactionList.Rows[0].ItemArray[0].ToString();
                else txtTransactonId.Text = string.Empty;
                if (transactionList.Rows[0].ItemArray[1].ToString() != "")
                    txtUnconfirnedTransactionType.Text = transactionList.Rows[0].ItemArray[1].ToString();
                else txtUnconfirnedTransactionType.Text = string.Empty;
                if (transactionList.Rows[0].ItemArray[1].ToString() == "1")
                {
                    RenderUnconfirnedWuset();
                    txtUnconfirnedTransactionType.Text = "ውሰት";
                }
                if (transactionList.Rows[0].ItemArray[1].ToString() == "3")
                {
                    RenderUnconfirnedKiray();
                    txtUnconfirnedTransactionType.Text = "ኪራይ";
                }
                var oem = new AgelgayInformationController();

                // The remaining fields come from fixed column positions: 8 is the customer name, 2
                // the quse type, 3 the quse name, 4 the code, 17 the requested date and 25 the
                // finance-confirmation date. The two dates go through ChangeToEthiopian, which can
                // leave null on a parse failure.
                if (transactionList.Rows[0].ItemArray[8].ToString() != "")
                    txtUnconfirnedCustomerName.Text = transactionList.Rows[0].ItemArray[8].ToString();
                else txtUnconfirnedCustomerName.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[2].ToString() != "")
                    txtUnconfirnedQuseType.Text = transactionList.Rows[0].ItemArray[2].ToString();
                else txtUnconfirnedQuseType.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[3].ToString() != "")
                    txtUnconfirnedQuseName.Text = transactionList.Rows[0].ItemArray[3].ToString();
                else txtUnconfirnedQuseName.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[4].ToString() != "")
                    txtUnconfirnedQuseCode.Text = transactionList.Rows[0].ItemArray[4].ToString();
                else txtUnconfirnedQuseCode.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[17].ToString() != "")
                    txtUnconfirnedRequestedDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[17].ToString());
                else txtUnconfirnedRequestedDate.Text = string.Empty;
                if (transactionList.Rows[0].ItemArray[25].ToString() != "")
                    txtFinanceConfirmationDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[25].ToString());
                else txtFinanceConfirmationDate.Text = string.Empty;

                // Must run after column 2 has filled the quse type box, because that text picks
                // this branch. Non-house quse types show and fill the start date, record returning
                // date, quantity and day count; the house type hides them.
                if (txtUnconfirnedQuseType.Text != "ኪራይ ቤቶች")
                {

                    txtUnconfirnedStartDate.Visible = true;
                    lblUnconfirmedStartDate.Visible = true;
                    txtUnconfirnedReturningDate.Visible = true;
                    lblReturnigDate.Visible = true;
                    txtUnconfirnedQuseQuantity.Visible = true;
                    lblUnconfirnedQuseQuantity.Visible = true;
                    txtUnconfirnedNumberOfDays.Visible = true;
                    lblUnconfinNumberOfDays.Visible = true;
                    if (transactionList.Rows[0].ItemArray[6].ToString() != "")
                        txtUnconfirnedStartDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[6].ToString());
                    else txtUnconfirnedStartDate.Text = string.Empty;
                    if (transactionList.Rows[0].ItemArray[7].ToString() != "")
                        txtUnconfirnedReturningDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[7].ToString());
                    else txtUnconfirnedReturningDate.Text = string.Empty;
                    if (transactionList.Rows[0].ItemArray[5].ToString() != "")
                        txtUnconfirnedQuseQuantity.Text = transactionList.Rows[0].ItemArray[5].ToString();
                    else txtUnconfirnedQuseQuantity.Text = string.Empty;
                    // The day count needs both converted dates. The non-short-circuit & still
                    // evaluates both checks, and a null left by a failed conversion counts as
                    // empty here.
                    if (!string.IsNullOrEmpty(txtUnconfirnedReturningDate.Text) & !string.IsNullOrEmpty(txtUnconfirnedStartDate.Text))
                    {
                        DateConverter iDateConverter = new DateConverter();
                        var culture = new System.Globalization.CultureInfo("en-US", true);
                        // Each date is turned back with ConvertToGregorian, parsed under en-US
                        // rules, and the start date is subtracted from the returning date.
                        // Convert.ToInt32 then rounds TotalDays to the nearest whole number, with
                        // ties going to even.
                        var days = (Convert.ToDateTime(DateTime.Parse(iDateConverter.ConvertToGregorian(txtUnconfirnedReturningDate.Text), culture))).Subtract(Convert.ToDateTime(DateTime.Parse(iDateConverter.ConvertToGregorian(txtUnconfirnedStartDate.Text), culture)));
                        // A result of 0 is shown as 1, so a same-day loan counts as one day. For
                        // example, dates 10 days apart show 10.
                        if (Convert.ToInt32(days.TotalDays) == 0) txtUnconfirnedNumberOfDays.Text = 1 + "";
                        else txtUnconfirnedNumberOfDays.Text = Convert.ToInt32(days.TotalDays) + "";
                    }
                    else
                    {
                        // Empty dates give a day count of 0, not 1.
                        txtUnconfirnedNumberOfDays.Text = 0 + "";
                    }
                }
                else
                {
                    // House transactions have no start, end, quantity or day fields, so those are
                    // hidden. Their text from an earlier selection stays in the boxes.
                    txtUnconfirnedStartDate.Visible = false;
                    lblUnconfirmedStartDate.Visible = false;
                    txtUnconfirnedReturningDate.Visible = false;
                    lblReturnigDate.Visible = false;
                    txtUnconfirnedQuseQuantity.Visible = false;
                    lblUnconfirnedQuseQuantity.Visible = false;
                    txtUnconfirnedNumberOfDays.Visible = false;
                    lblUnconfinNumberOfDays.Visible = false;

                }

            }
        }

        /// <summary>
        /// Only hides the form. It does not clear the boxes or the id box, so a later letter click
        /// still sees the last loaded id.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            RenderUnconfirnedCopmponentsNon();
        }

        /// <summary>
        /// Reveals the overdue list and its label that Page_Load hid. Their contents come from the
        /// first load and are not reloaded here.
        /// </summary>
        protected void btnDeadlinePassedTransactions_Click(object sender, EventArgs e)
        {
            lbxDeadlinePassedBorrowedAndRentedList.Visible = true;
            lblDeadLineNotification.Visible = true;
        }

        /// <summary>
        /// Loads an overdue transaction into the same form, with the same column positions as the
        /// outstanding list. It reads through LoadTransactionInformation and sets the transaction
        /// id box from the selected item.
        /// </summary>
        protected void lbxDeadlinePassedBorrowedAndRentedList_SelectedIndexChanged(object sender, EventArgs e)
        {
            var asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable transactionList;
            transactionList = asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadTransactionInformation(Convert.ToInt32(lbxDeadlinePassedBorrowedAndRentedList.SelectedValue));
            txtTransactonId.Text = lbxDeadlinePassedBorrowedAndRentedList.SelectedValue;
            if (transactionList.Rows.Count > 0)
            {
                // Unlike the outstanding-list handler, this one does not read column 0; every
                // other column is mapped the same way.
                if (transactionList.Rows[0].ItemArray[1].ToString() != "")
                    txtUnconfirnedTransactionType.Text = transactionList.Rows[0].ItemArray[1].ToString();
                else txtUnconfirnedTransactionType.Text = string.Empty;
                if (transactionList.Rows[0].ItemArray[1].ToString() == "1")
                {
                    RenderUnconfirnedWuset();
                    txtUnconfirnedTransactionType.Text = "ውሰት";
                }
                if (transactionList.Rows[0].ItemArray[1].ToString() == "3")
                {
                    RenderUnconfirnedKiray();
                    txtUnconfirnedTransactionType.Text = "ኪራይ";
                }
                var oem = new AgelgayInformationController();

                if (transactionList.Rows[0].ItemArray[8].ToString() != "")
                    txtUnconfirnedCustomerName.Text = transactionList.Rows[0].ItemArray[8].ToString();
                else txtUnconfirnedCustomerName.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[2].ToString() != "")
                    txtUnconfirnedQuseType.Text = transactionList.Rows[0].ItemArray[2].ToString();
                else txtUnconfirnedQuseType.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[3].ToString() != "")
                    txtUnconfirnedQuseName.Text = transactionList.Rows[0].ItemArray[3].ToString();
                else txtUnconfirnedQuseName.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[4].ToString() != "")
                    txtUnconfirnedQuseCode.Text = transactionList.Rows[0].ItemArray[4].ToString();
                else txtUnconfirnedQuseCode.Text = string.Empty;

                if (transactionList.Rows[0].ItemArray[17].ToString() != "")
                    txtUnconfirnedRequestedDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[17].ToString());
                else txtUnconfirnedRequestedDate.Text = string.Empty;
                if (transactionList.Rows[0].ItemArray[25].ToString() != "")
                    txtFinanceConfirmationDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[25].ToString());
                else txtFinanceConfirmationDate.Text = string.Empty;

                // Same branch as in the outstanding-list handler. In the non-house branch this one
                // shows lblUnconfirnedRetutningDate where the other shows lblReturnigDate, and it
                // hides both labels for houses.
                if (txtUnconfirnedQuseType.Text != "ኪራይ ቤቶች")
                {

                    txtUnconfirnedStartDate.Visible = true;
                    lblUnconfirmedStartDate.Visible = true;
                    txtUnconfirnedReturningDate.Visible = true;
                    lblUnconfirnedRetutningDate.Visible = true;
                    txtUnconfirnedReturningDate.Visible = true;
                    txtUnconfirnedQuseQuantity.Visible = true;
                    lblUnconfirnedQuseQuantity.Visible = true;
                    txtUnconfirnedNumberOfDays.Visible = true;
                    lblUnconfinNumberOfDays.Visible = true;
                    if (transactionList.Rows[0].ItemArray[6].ToString() != "")
                        txtUnconfirnedStartDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[6].ToString());
                    else txtUnconfirnedStartDate.Text = string.Empty;
                    if (transactionList.Rows[0].ItemArray[7].ToString() != "")
                        txtUnconfirnedReturningDate.Text = ChangeToEthiopian(transactionList.Rows[0].ItemArray[7].ToString());
                    else txtUnconfirnedReturningDate.Text = string.Empty;
                    if (transactionList.Rows[0].ItemArray[5].ToString() != "")
                        txtUnconfirnedQuseQuantity.Text = transactionList.Rows[0].ItemArray[5].ToString();
                    else txtUnconfirnedQuseQuantity.Text = string.Empty;
                    if (!String.IsNullOrEmpty(txtUnconfirnedReturningDate.Text) & !String.IsNullOrEmpty(txtUnconfirnedStartDate.Text))
                    {
                        DateConverter iDateConverter = new DateConverter();
                        var culture = new System.Globalization.CultureInfo("en-US", true);
                        // Same day count as the other handler. For example, equal start and
                        // returning dates give 0 days, which is shown as 1.
                        var days = (Convert.ToDateTime(DateTime.Parse(iDateConverter.ConvertToGregorian(txtUnconfirnedReturningDate.Text), culture))).Subtract(Convert.ToDateTime(DateTime.Parse(iDateConverter.ConvertToGregorian(txtUnconfirnedStartDate.Text), culture)));
                        if (Convert.ToInt32(days.TotalDays) == 0) txtUnconfirnedNumberOfDays.Text = 1 + "";
                        else txtUnconfirnedNumberOfDays.Text = Convert.ToInt32(days.TotalDays) + "";
                    }
                    else
                    {
                        txtUnconfirnedNumberOfDays.Text = 0 + "";
                    }
                }
                else
                {
                    txtUnconfirnedStartDate.Visible = false;
                    lblUnconfirmedStartDate.Visible = false;
                    lblUnconfirnedRetutningDate.Visible = false;
                    txtUnconfirnedReturningDate.Visible = false;
                    lblReturnigDate.Visible = false;
                    txtUnconfirnedQuseQuantity.Visible = false;
                    lblUnconfirnedQuseQuantity.Visible = false;
                    txtUnconfirnedNumberOfDays.Visible = false;
                    lblUnconfinNumberOfDays.Visible = false;

                }
            }

        }

        /// <summary>
        /// Builds the return letter for the transaction in the id box, which must hold an integer,
        /// and reading Rows[0] requires the loader to return at least one row. Column 29 must equal
        /// "1", or a Deny notification is shown. Then type code 1 or 3 in column 1 chooses between
        /// the two report designers, and any other code also gets a Deny notification.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            var asset_Wuset_Kiray_Sitota_Shiyach_Controller = new Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable transactionList;
            transactionList = asset_Wuset_Kiray_Sitota_Shiyach_Controller.LoadTransactionInformation(Convert.ToInt32(txtTransactonId.Text));
            if (transactionList.Rows[0].ItemArray[29].ToString() == "1")
            {
                if (transactionList.Rows[0].ItemArray[1].ToString() == "1")
                {
                    var report1 = new Certificates_and_Letters.GenerateReturnWusetTransactionConfirmationLetterDesigner();
                    report1.ReportParameters["transactionId"].Value = Convert.ToInt32(txtTransactonId.Text);
                    // The report date uses local DateTime.Now, unlike Page_Load, which uses
                    // UtcNow. It goes through ChangeToEthiopian, so a conversion failure passes
                    // null to the reportDate parameter.
                    report1.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvReturnConirmationLeter.Report = report1;
                    rvReturnConirmationLeter.Visible = true;
                }
                else if (transactionList.Rows[0].ItemArray[1].ToString() == "3")
                {
                    var report1 = new Certificates_and_Letters.GenerateReturnKirayTransactionConfirmationLetterDesigner();
                    report1.ReportParameters["transactionId"].Value = Convert.ToInt32(txtTransactonId.Text);
                    // The code 3 report receives the same two parameters as the code 1 report, so
                    // both designers must declare transactionId and reportDate.
                    report1.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                    rvReturnConirmationLeter.Report = report1;
                    rvReturnConirmationLeter.Visible = true;
                }
                else
                {
                    RadNotification1.Text = "ዝውውሩ መልስ አይጠብቅም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
            else
            {
                RadNotification1.Text = "ይቅርታ ዝውውሩ ሂደቱ አልተጠናቀቀም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
    }
}
