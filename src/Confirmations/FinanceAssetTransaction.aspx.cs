/*
 * Runs a finance confirmation page for pending asset transactions. On first load it hides the
 * detail controls and fills the list box from LoadFinanceUnconfirmedTransactions. It also prefills
 * the payment date, converted through DateConverter, and the finance user's name from session.
 * Picking a list item loads that transaction's row, picks one of four Render methods from its type
 * code, fills the boxes, looks up estimated prices by asset code, and then adjusts the quantity
 * and date fields by the asset type column. The txtTotalPrice handler computes a total from those
 * fields. btnConfirm checks the choice, comment and total, then sends a confirmation dictionary
 * and a payment dictionary to their controllers, reloads the list and hides the controls again.
 */
using System;
using System.Drawing;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.Collections.Generic;
using ZENNORIA.Supporting_Tools;
using System.Text.RegularExpressions;

namespace ZENNORIA.Confirmations
{
    public partial class FinanceAssetTransaction : ZENNORIA.Administrator.BasePage
    {
        /// <summary>
        /// The setup runs only on the first request; on postbacks the controls keep their state, so
        /// the list and prefilled values are not rebuilt. Session must hold UserFullName here,
        /// since calling ToString on a missing entry throws NullReferenceException.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderCopmponentsNon();
                FillAssetConfirmationListBox();
                // UtcNow is written with the current culture's short date pattern, and
                // ChangeToEthiopian parses it back with Convert.ToDateTime under that same culture
                // before converting it.
                this.txtPayementDate.Text = this.ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
                this.txtFinanceName.Text = Session["UserFullName"].ToString();

                // The payment button and the rv control stay hidden until a confirmation succeeds.
                // btnConfirm_Click then shows the button, and that button's click shows the rv
                // control.
                btnKifyaDeresegn.Visible = false;
                rvKifyaDeresegn.Visible = false;

            }
        }

        /// <summary>
        /// Puts the form back into the state where no transaction is selected: every detail label
        /// and text box, the radio list and both action buttons are hidden. It is called on first
        /// load and after a successful confirm, so a Render method has to run again before the user
        /// can confirm another transaction.
        /// </summary>
        private void RenderCopmponentsNon()
        {

            //hide all components until a transaction is selected
            txtBossDecision.Visible = false;
            lblBossDecision.Visible = false;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            btnConfirm.Visible = false;
            
            txtFinanceComment.Visible = false;
            lblFinanceComment.Visible = false;
            rbxConfirmationType.Visible = false;

            lblCustomerFulName.Visible = false;
            txtCustomerName.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;

            txtQuseQuantity.Visible = false;
            lblQuseQuantity.Visible = false;

            txtRequestedDate.Visible = false;
            lblRequestedDate.Visible = false;

            btnConfirm.Visible = false;
            
            txtFinanceComment.Visible = false;
            rbxConfirmationType.Visible = false;

            lblFainanceName.Visible = false;
            txtFinanceName.Visible = false;

            lblQuseType.Visible = false;
            txtQuseType.Visible = false;

            lblQuseName.Visible = false;
            txtQuseType.Visible = false;

            lblTrnasctionType.Visible = false;
            txtTransactionType.Visible = false;

            txtQuseName.Visible = false;
            lblQuseName.Visible = false;

            rbxConfirmationType.Visible = false;

            btnClear.Visible = false;
            btnConfirm.Visible = false;

            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;

            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;

            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;

            // The payment date box is hidden here, but it still holds the value prefilled on first
            // load, which FinanceConfirmationData and KifyaData both read.
            lblPayemetDate.Visible = false;
            txtPayementDate.Visible = false;




        }
        /// <summary>
        /// Applied after a Render method when the asset type column equals the literal checked in
        /// the selection handler. It hides quantity, returning date and day count and relabels the
        /// start date. With the quantity label hidden, txtTotalPrice computes nothing, because both
        /// of its branches need lblQuseQuantity to be visible.
        /// </summary>
        private void RenderFixedAssetCcomponents()
        {
            //for fixed assets do not show the following text boxes
            lblStartDate.Text = "ኪራይ የሚጀምርበት ቀን፡";
            txtQuseQuantity.Visible = false;
            lblQuseQuantity.Visible = false;
            txtReturningDate.Visible = false;
            lblRetutningDate.Visible = false;
            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;


        }

        /// <summary>
        /// Applied after a Render method for every other asset type, so it overrides that method's
        /// choices. For RenderSitota and RenderShiyach it makes quantity, returning date and day
        /// count visible again, while the start date box keeps the visibility the Render method
        /// gave it; only the start date label text changes.
        /// </summary>
        private void RenderFixedAssetCcomponentsNon()
        {
            //for non-fixed assets show the following text boxes
            lblStartDate.Text = "መጀመርያ ቀን፡ ";
            txtQuseQuantity.Visible = true;
            lblQuseQuantity.Visible = true;
            txtReturningDate.Visible = true;
            lblRetutningDate.Visible = true;
            lblNoOfDays.Visible = true;
            txtNumberOfDays.Visible = true;



        }








        //render sitota
        private void RenderSitota()
        {
            // Layout for type code 2. It shows the boss decision, customer name with its own label
            // text, quantity, requested date, comment and confirmation choice. It hides total
            // price, start and returning dates, day count and all three price boxes.
            txtBossDecision.Visible = true;
            lblBossDecision.Visible = true;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            lblCustomerFulName.Text = "የተቀባይ ሙሉ ስም";
            txtCustomerName.Visible = true;
            lblCustomerFulName.Visible = true;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;

            txtQuseQuantity.Visible = true;
            lblQuseQuantity.Visible = true;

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

            lblFinanceComment.Visible = true;
            txtFinanceComment.Visible = true;

            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;

            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;

            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;

            rbxConfirmationType.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

            lblPayemetDate.Visible = true;
            txtPayementDate.Visible = true;
        }

        //render wuset
        private void RenderWuset()
        {
            // Layout for type code 1. It matches RenderSitota but also shows start date, returning
            // date and day count. Total and price boxes stay hidden.
            txtBossDecision.Visible = true;
            lblBossDecision.Visible = true;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            lblCustomerFulName.Text = "የተዋሽ ሙሉ ስም";
            txtCustomerName.Visible = true;
            lblCustomerFulName.Visible = true;

            lblRetutningDate.Visible = true;
            txtReturningDate.Visible = true;

            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblTotalPrice.Visible = false;
            txtTotalPrice1.Visible = false;

            lblNoOfDays.Visible = true;
            txtNumberOfDays.Visible = true;

            txtQuseQuantity.Visible = true;
            lblQuseQuantity.Visible = true;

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

            lblFinanceComment.Visible = true;
            txtFinanceComment.Visible = true;

            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;

            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;

            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;

            rbxConfirmationType.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

            lblPayemetDate.Visible = true;
            txtPayementDate.Visible = true;
        }


        //render Kiray
        private void RenderKiray()
        {
            // Layout for type code 3, the only Render method that shows the daily and monthly rent
            // prices. Together with the visible total, these are the inputs txtTotalPrice uses for
            // its rent formula. btnClear_Click also calls this method.
            txtBossDecision.Visible = true;
            lblBossDecision.Visible = true;

            lblCustomerFulName.Text = "የተከራይ ሙሉ ስም";
            txtCustomerName.Visible = true;
            lblCustomerFulName.Visible = true;

            lblRetutningDate.Visible = true;
            txtReturningDate.Visible = true;

            lblStartDate.Visible = true;
            txtStartDate.Visible = true;

            lblTotalPrice.Visible = true;
            txtTotalPrice1.Visible = true;

            lblNoOfDays.Visible = true;
            txtNumberOfDays.Visible = true;

            txtQuseQuantity.Visible = true;
            lblQuseQuantity.Visible = true;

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

            lblTotalPrice.Visible = true;
            txtTotalPrice1.Visible = true;

            lblFinanceComment.Visible = true;
            txtFinanceComment.Visible = true;

            rbxConfirmationType.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

            lblPayemetDate.Visible = true;
            txtPayementDate.Visible = true;

            lblDailyRentPrice.Visible = true;
            txtDailyRentPrice.Visible = true;

            lblMonthlyRentPrice.Visible = true;
            txtMonthlyRentPrice.Visible = true;

            lblSallingPrice.Visible = false;
            txtSallingPrice.Visible = false;

        }

        //render Shiyach
        private void RenderShiyach()
        {
            // Layout for type code 4. It shows the selling price and total and hides the rent
            // prices, start and returning dates and day count; txtTotalPrice multiplies selling
            // price by quantity for this type.
            txtBossDecision.Visible = true;
            lblBossDecision.Visible = true;

            lblCustomerFulName.Text = "የገዢ ሙሉ ስም";
            txtCustomerName.Visible = true;
            lblCustomerFulName.Visible = true;

            lblRetutningDate.Visible = false;
            txtReturningDate.Visible = false;

            lblStartDate.Visible = false;
            txtStartDate.Visible = false;

            lblTotalPrice.Visible = true;
            txtTotalPrice1.Visible = true;

            lblNoOfDays.Visible = false;
            txtNumberOfDays.Visible = false;

            txtQuseType.Visible = true;
            lblQuseType.Visible = true;

            txtQuseName.Visible = true;
            lblQuseName.Visible = true;

            txtQuseQuantity.Visible = true;
            lblQuseQuantity.Visible = true;

            txtRequestedDate.Visible = true;
            lblRequestedDate.Visible = true;

            lblTrnasctionType.Visible = true;
            txtTransactionType.Visible = true;

            lblTotalPrice.Visible = true;
            txtTotalPrice1.Visible = true;

            lblFinanceComment.Visible = true;
            txtFinanceComment.Visible = true;

            lblDailyRentPrice.Visible = false;
            txtDailyRentPrice.Visible = false;

            lblMonthlyRentPrice.Visible = false;
            txtMonthlyRentPrice.Visible = false;

            lblSallingPrice.Visible = true;
            txtSallingPrice.Visible = true;

            rbxConfirmationType.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

            lblPayemetDate.Visible = true;
            txtPayementDate.Visible = true;


        }

        //Load the transactions not yet confirmed by finance into the list box
        private void FillAssetConfirmationListBox()
        {
            // Each row becomes one list item. Column 0 becomes the item's value, which is later
            // parsed by LoadTransactionInformation and sent as Id, and column 1 becomes its
            // display text.
            ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller AssetController = new ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();
            DataTable AssetConfirmation = AssetController.LoadFinanceUnconfirmedTransactions();
            // Clearing first keeps items from being duplicated when this runs again after a
            // confirm.
            this.lbxFinanceUnconfirmedInformation.Items.Clear();

            // The notification colour separates the two cases: green with an instruction when rows
            // exist, red when the table is empty.
            if (AssetConfirmation.Rows.Count > 0)
            {
                for (int k = 0; k < AssetConfirmation.Rows.Count; k++)
                {
                    ListItem item = new ListItem();
                    item.Value = AssetConfirmation.Rows[k].ItemArray[0].ToString();
                    item.Text = AssetConfirmation.Rows[k].ItemArray[1].ToString();
                    lbxFinanceUnconfirmedInformation.Items.Add(item);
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

        //Change dat to ethiopian dates
        protected string ChangeToEthiopian(string date)
        {
            // Just incase we receive data as null
            if (date == null) return "";
            // Convert.ToDateTime parses the text with the current culture and throws
            // FormatException on text it cannot read. The date is then rewritten as MM/dd/yyyy,
            // the form passed to ConvertToEthiopian2.
            if (date.Equals("")) return "";
            DateConverter aConvert = new DateConverter();
            string s = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return aConvert.ConvertToEthiopian2(s);
        }

        /// <summary>
        /// Builds the key/value pairs for SendFinanceConfirmationData. Id and Confirmation_Date are
        /// added only when present, so either can be missing from the dictionary, whereas
        /// Finance_Comment and Confirmation_Type are always present and hold null when empty.
        /// </summary>
        private Dictionary<string, string> FinanceConfirmationData()
        {
            Dictionary<string, string> Data = new Dictionary<string, string>();

            if (!string.IsNullOrEmpty(lbxFinanceUnconfirmedInformation.SelectedValue))
            {
                Data.Add("Id", lbxFinanceUnconfirmedInformation.SelectedValue);
            }

            // Session must hold UserID; a missing entry makes ToString throw.
            Data.Add("UserID", Session["UserID"].ToString());

            if (!string.IsNullOrEmpty(txtFinanceComment.Text))
            {
                Data.Add("Finance_Comment", txtFinanceComment.Text);
            }
            else Data.Add("Finance_Comment", null);

            if (!string.IsNullOrEmpty(rbxConfirmationType.SelectedValue))
            {
                Data.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            }
            else Data.Add("Confirmation_Type", null);

            
            if (!string.IsNullOrEmpty(txtPayementDate.Text))
            {
                Data.Add("Confirmation_Date", txtPayementDate.Text);
            }



            return Data;
        }

        /// <summary>
        /// Builds the payment record for SavaKifyaData from the on-screen fields. Most keys hold
        /// null for empty text, but Kefiya_Reason is left out entirely when txtTransactionType is
        /// empty, and Id is always added from the list selection, even when it is empty.
        /// </summary>
        private Dictionary<string, string> KifyaData()
        {
            Dictionary<string, string> Data = new Dictionary<string, string>();

            //UserID
            Data.Add("UserID", Session["UserID"].ToString());

            //customer name
            if (!string.IsNullOrEmpty(txtCustomerName.Text)) Data.Add("Full_Name", txtCustomerName.Text);
            else Data.Add("Full_Name", null);

            //kifiya reason
            if (!string.IsNullOrEmpty(txtTransactionType.Text))
            {
                // Compared through AreEqual, so differences in whitespace and case do not matter.
                // The literal is the text the selection handler writes for type code 4, which
                // yields reason 4; every other non-empty type yields 3.
                if (AreEqual(txtTransactionType.Text, "ሽያጭ"))
                {
                    Data.Add("Kefiya_Reason", "4");
                }
                else
                {
                    Data.Add("Kefiya_Reason", "3");
                }

            }

            //christening name
            Data.Add("Kirstina_Sim", "አልተገለጠም");


            //amout
            if (!string.IsNullOrEmpty(txtTotalPrice1.Text)) Data.Add("Amount", txtTotalPrice1.Text);
            else Data.Add("Amount", null);

            //payement date
            if (!string.IsNullOrEmpty(txtPayementDate.Text)) Data.Add("Payement_Date", txtPayementDate.Text);
            else Data.Add("Payement_Date", null);
            //note
            if (!string.IsNullOrEmpty(txtFinanceComment.Text)) Data.Add("Note", txtFinanceComment.Text);
            else Data.Add("Note", null);

            //fainance name
            if (!string.IsNullOrEmpty(txtFinanceName.Text))
            {
                ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController EmployeeNameController = new ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController();

                // The finance name text is looked up as an employee id, and appending an empty
                // string turns the returned id into its string form.
                Data.Add("Fainance_Name", EmployeeNameController.GetIdByFullName(txtFinanceName.Text) + "");
            }
            else Data.Add("Fainance_Name", null);

            //Id
            Data.Add("Id", lbxFinanceUnconfirmedInformation.SelectedValue);

            return Data;
        }

        /// <summary>
        /// Strips every whitespace character from both strings and compares them ordinally,
        /// ignoring case; for example 'a b' and 'AB' become 'ab' and 'AB' and match. Neither
        /// argument may be null, since Regex.Replace throws ArgumentNullException on null input.
        /// </summary>
        private bool AreEqual(string a, string b)
        {
            return String.Equals(Regex.Replace(a, @"\s", ""), Regex.Replace(b, @"\s", ""), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Clears the comment, confirmation choice and total, then applies the RenderKiray layout
        /// whatever the selected transaction's type, so the rent price boxes are shown.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
          txtFinanceComment.Text = string.Empty;
                 rbxConfirmationType.ClearSelection();
                 txtTotalPrice1.Text=string.Empty;
           RenderKiray();
        }

        /// <summary>
        /// The checks run in a fixed order, and each failure shows its own deny notification. A
        /// confirmation choice must be picked, a comment is needed unless the choice value is 1,
        /// and the total must be non-empty.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            if (rbxConfirmationType.SelectedValue != "")
            {
                // The choice value must parse as an integer. '|' evaluates both sides, so choice 1
                // passes with an empty comment and any other choice needs comment text.
                if ((Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1) | txtFinanceComment.Text != "")
                {
                    ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller AssetController = new ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();

                    ZENNORIA.FinancialControllers.LiyuLiyuKifyawochController KifyaController = new ZENNORIA.FinancialControllers.LiyuLiyuKifyawochController();

                    if (txtTotalPrice1.Text != "")
                    {
                        // '&' runs both saves every time, even when the first returns false. The
                        // success branch needs both to return true, and a failure of either shows
                        // the same deny notice without undoing the other save.
                        if (AssetController.SendFinanceConfirmationData(FinanceConfirmationData()) & KifyaController.SavaKifyaData(KifyaData()))
                        {
                            this.RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                            this.RadNotification1.ContentIcon = "Ok";
                            this.RadNotification1.Show();
                            // Reloading the list and hiding the controls puts the page back into
                            // its first-load layout for the next transaction.
                            FillAssetConfirmationListBox();
                            RenderCopmponentsNon();

                            // Shown only after both saves succeed; its click reveals
                            // rvKifyaDeresegn.
                            btnKifyaDeresegn.Visible = true;

                        }
                        else
                        {
                            this.RadNotification1.Text = "ይቅርታ አልተላከም";
                            this.RadNotification1.ContentIcon = "Deny";
                            this.RadNotification1.Show();

                        }
                    }
                    else
                    {


                        this.RadNotification1.Text = "እባክዎትን የክፍያ መጠን ወይም ጠቅላላ ዋጋ ያስገቡ";
                        this.RadNotification1.ContentIcon = "Deny";
                        this.RadNotification1.Show();
                    }
                }
                else
                {


                    this.RadNotification1.Text = "እባክዎትን ላለመክፈሉ መልክት ያስቀምጡ";
                    this.RadNotification1.ContentIcon = "Deny";
                    this.RadNotification1.Show();

                }
            }
            else
            {


                this.RadNotification1.Text = "እባክዎትን የክፍያ  ማረጋገጫወን ይምረጡ";
                this.RadNotification1.ContentIcon = "Deny";
                this.RadNotification1.Show();


            }
        }

        /// <summary>
        /// Loads one transaction by the selected id, which must parse as an integer, and fills the
        /// form from fixed column positions of its first row. The columns are 1 type code, 20 boss
        /// decision, 8 customer name, 2 asset type, 3 asset name, 17 requested date, 4 code for the
        /// price lookup, 5 quantity, 6 start date and 7 returning date. An empty result table
        /// leaves the form unchanged.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {



            ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller AssetController = new ZENNORIA.RegistrationControllers.AssetControllers.Asset_Wuset_Kiray_Sitota_Shiyach_Controller();

            DataTable AssetTransactionInformation = AssetController.LoadTransactionInformation(Convert.ToInt32(lbxFinanceUnconfirmedInformation.SelectedValue));


            if (AssetTransactionInformation.Rows.Count > 0)
            {
                // The four type checks are separate ifs on column 1. A code outside 1 to 4 runs no
                // Render method and leaves txtTransactionType with its earlier text.
                if (AssetTransactionInformation.Rows[0].ItemArray[1].ToString() == "1")
                {
                    RenderWuset();
                    txtTransactionType.Text = "ውሰት";

                }
                if (AssetTransactionInformation.Rows[0].ItemArray[1].ToString() == "2")
                {
                    RenderSitota();
                    txtTransactionType.Text = "ስጦታ";

                }
                if (AssetTransactionInformation.Rows[0].ItemArray[1].ToString() == "3")
                {
                    RenderKiray();
                    txtTransactionType.Text = "ኪራይ";

                }
                if (AssetTransactionInformation.Rows[0].ItemArray[1].ToString() == "4")
                {
                    RenderShiyach();
                    txtTransactionType.Text = "ሽያጭ";

                }

                // Only the value '1' in column 20 selects the first text; anything else, including
                // an empty column, selects the second.
                if (AssetTransactionInformation.Rows[0].ItemArray[20].ToString() == "1") txtBossDecision.Text = "ተፈቅዷል";
                else txtBossDecision.Text = "አልተፈቀደም";

                if (AssetTransactionInformation.Rows[0].ItemArray[8].ToString() != "") txtCustomerName.Text = AssetTransactionInformation.Rows[0].ItemArray[8].ToString();
                else txtCustomerName.Text = string.Empty;

                if (AssetTransactionInformation.Rows[0].ItemArray[2].ToString() != "") txtQuseType.Text = AssetTransactionInformation.Rows[0].ItemArray[2].ToString();
                else txtQuseType.Text = string.Empty;

                if (AssetTransactionInformation.Rows[0].ItemArray[3].ToString() != "") txtQuseName.Text = AssetTransactionInformation.Rows[0].ItemArray[3].ToString();
                else txtQuseName.Text = string.Empty;

                if (AssetTransactionInformation.Rows[0].ItemArray[17].ToString() != "") txtRequestedDate.Text = ChangeToEthiopian(AssetTransactionInformation.Rows[0].ItemArray[17].ToString());
                else txtRequestedDate.Text = string.Empty;


                ZENNORIA.RegistrationControllers.AssetControllers.AssetPriceMaintinanceController PriceController = new ZENNORIA.RegistrationControllers.AssetControllers.AssetPriceMaintinanceController(); ;

                // The price row is read as column 0 selling price, 1 daily rent and 2 monthly
                // rent. With no price row, the three boxes keep whatever they held before.
                DataTable PriceInformationData = PriceController.LoadEstimatedAssetPriceByCode(AssetTransactionInformation.Rows[0].ItemArray[4].ToString());

                if (PriceInformationData.Rows.Count > 0)
                {
                    if (PriceInformationData.Rows[0].ItemArray[1].ToString() != "") txtDailyRentPrice.Text = PriceInformationData.Rows[0].ItemArray[1].ToString();
                    else txtDailyRentPrice.Text = string.Empty;

                    if (PriceInformationData.Rows[0].ItemArray[2].ToString() != "") txtMonthlyRentPrice.Text = PriceInformationData.Rows[0].ItemArray[2].ToString();
                    else txtMonthlyRentPrice.Text = string.Empty;

                    if (PriceInformationData.Rows[0].ItemArray[0].ToString() != "") txtSallingPrice.Text = PriceInformationData.Rows[0].ItemArray[0].ToString();
                    else txtSallingPrice.Text = string.Empty;
                }
                // This runs after the Render method, so the two helpers override the Render
                // method's visibility for quantity, returning date and day count.
                if (AssetTransactionInformation.Rows[0].ItemArray[2].ToString() != "ኪራይ ቤቶች")
                {
                    RenderFixedAssetCcomponentsNon();
                    //quantity
                    if (AssetTransactionInformation.Rows[0].ItemArray[5].ToString() != "") txtQuseQuantity.Text = AssetTransactionInformation.Rows[0].ItemArray[5].ToString();
                    else txtQuseQuantity.Text = string.Empty;

                    //returning date
                    if (AssetTransactionInformation.Rows[0].ItemArray[7].ToString() != "") txtReturningDate.Text = ChangeToEthiopian(AssetTransactionInformation.Rows[0].ItemArray[7].ToString());
                    else txtReturningDate.Text = string.Empty;
                    if (AssetTransactionInformation.Rows[0].ItemArray[6].ToString() != "") txtStartDate.Text = ChangeToEthiopian(AssetTransactionInformation.Rows[0].ItemArray[6].ToString());
                    else txtStartDate.Text = string.Empty;

                    //calculate the pure days while start date and returning date are filled
                    if (!string.IsNullOrEmpty(txtStartDate.Text) & !string.IsNullOrEmpty(txtReturningDate.Text))
                    {

                        DateConverter DateConverterController = new DateConverter();
                        IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
                        // The Ethiopian texts are turned back into Gregorian strings, parsed as
                        // en-US dates and subtracted. For example, a start of 03/01 and a return
                        // of 03/31 give a span of 30 days, and TotalDays writes '30' into the box.
                        TimeSpan MyValue = Convert.ToDateTime(DateTime.Parse(DateConverterController.ConvertToGregorian(txtReturningDate.Text), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(DateConverterController.ConvertToGregorian(txtStartDate.Text), culture)));
                        txtNumberOfDays.Text = MyValue.TotalDays + "";
                    }
                    else
                    {
                        //putting zero #  since either start, returningdate or both of them are not filled  
                        txtNumberOfDays.Text = "0";
                    }
                }
                else {
                    // For this asset type the quantity, returning date and day count boxes are
                    // hidden and not assigned here, so they keep any earlier values.
                    RenderFixedAssetCcomponents();
                }
            }

          }


        /// <summary>
        /// Recomputes txtTotalPrice1 only for the rent and sale type texts, and only while the
        /// quantity label is visible. With no monthly price, rent is daily times quantity times
        /// days, for example 100 × 3 × 10 = 3000. With a monthly price, whole 30-day blocks use the
        /// monthly rate and the rest the daily rate. For example, 45 days, quantity 2, monthly 3000
        /// and daily 120 give 3000×2×1 + 120×2×15 = 9600. Every field used must hold integer text
        /// or Convert.ToInt32 throws FormatException, and an empty daily price means no total is
        /// written.
        /// </summary>
        protected void txtTotalPrice(object sender, EventArgs e)
        {


            if (txtTransactionType.Text == "ኪራይ" & lblQuseQuantity.Visible)
            {
                if (txtMonthlyRentPrice.Text == "" & txtQuseQuantity.Text != "" & txtDailyRentPrice.Text != "" & txtNumberOfDays.Text != "")
                    txtTotalPrice1.Text = (Convert.ToInt32(txtDailyRentPrice.Text) * Convert.ToInt32(txtQuseQuantity.Text) * Convert.ToInt32(txtNumberOfDays.Text)) + "";
                else
                    if (txtMonthlyRentPrice.Text != "" & txtQuseQuantity.Text != "" & txtDailyRentPrice.Text != "" & txtNumberOfDays.Text != "")
                        txtTotalPrice1.Text = (Convert.ToInt32(txtMonthlyRentPrice.Text) * Convert.ToInt32(txtQuseQuantity.Text) * (Convert.ToInt32(txtNumberOfDays.Text) / 30)) + (Convert.ToInt32(txtDailyRentPrice.Text) * Convert.ToInt32(txtQuseQuantity.Text) * (Convert.ToInt32(txtNumberOfDays.Text) % 30)) + "";
            }

            // For the sale type the total is selling price times quantity, for example 500 × 4 =
            // 2000. The product is computed as int, so it wraps without an error if it passes the
            // int range.
            if (txtTransactionType.Text == "ሽያጭ" & lblQuseQuantity.Visible & txtSallingPrice.Text != "" & txtQuseQuantity.Text != "")
            {
                txtTotalPrice1.Text = (Convert.ToInt32(txtSallingPrice.Text) * Convert.ToInt32(txtQuseQuantity.Text)) + "";

            }
        }

        /// <summary>
        /// Makes the rv control visible; no postback handler on this page hides it again.
        /// </summary>
        protected void btnKifyaDeresegn_Click(object sender, EventArgs e)
        {
            rvKifyaDeresegn.Visible = true;

        }










    }
}
