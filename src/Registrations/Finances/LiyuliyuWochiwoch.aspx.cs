/*
 * Serves a page where a user records, lists and edits withdrawal entries and, for an entry whose
 * two status columns both read "1", shows a withdrawal letter report. On first load the form is
 * put into save mode, the list box is filled from LiyuliyuWochiwochController and the requester
 * box shows the session's full name. Save and update both build the same key/value map with
 * WochiData and hand it to the controller, and on success they clear the form and reload the list.
 * Picking a list entry loads that record by id into the form and switches the buttons to update
 * mode, which also enables the letter button.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Administrator;
using ZENNORIA.FinancialControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;
using ZENNORIA.Certificates_and_Letters;

namespace ZENNORIA.Registrations.Finances
{
    public partial class LiyuliyuWochiwoch : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request, so postbacks keep whatever the user typed and
            // selected.
            if (!IsPostBack)
            {
                RenderSave();
                RenderOtherReasonNon();
                FillLiyuLiyuWochiListBox();
                RenderConfirmationNon();
                // Session["UserFullName"] must be set before this page loads, since ToString on a
                // missing entry throws NullReferenceException.
                txtFinanceRequester.Text = Session["UserFullName"].ToString();
            }
        }

        /// <summary>
        /// Save mode allows only a new entry: update and letter generation stay disabled until a
        /// record is picked from the list.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            btnGenerateLetter.Enabled = false;
          
        }
        private void RenderConfirmation()
        {
            Panel3.Visible = true;
            Panel2.Visible = false;
            Panel4.Visible = false;
            Panel5.Visible = false;
        }
        private void RenderConfirmationNon()
        {
           Panel4.Visible = false;
            Panel2.Visible = true;
            Panel3.Visible = false;
            Panel4.Visible = false;
            Panel5.Visible = false;
        }
        private void RenderWaitingPanel()
        {
            Panel4.Visible = false;
            Panel5.Visible = true;
        }
        private void RenderConfirmationPanel()
        {
            Panel4.Visible = true;
            Panel5.Visible = false;
        }
        /// <summary>
        /// The reason combo box and the free-text reason box are never shown together. This variant
        /// shows the combo box.
        /// </summary>
        private void RenderOtherReasonNon()
        {
            cbxWithdrawingReason.Visible = true;
            txtWithdrawalReason.Visible = false;
        }
        private void RenderOtherReason()
        {
            cbxWithdrawingReason.Visible = false;
            txtWithdrawalReason.Visible = true;
        }

        /// <summary>
        /// Update mode is entered after a list selection, because WochiData then carries that
        /// record's id to the controller.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateLetter.Enabled = true;
        }
        private void FillLiyuLiyuWochiListBox()
        {
            LiyuliyuWochiwochController l = new LiyuliyuWochiwochController();
            DataTable dt = l.LoadLiyuLiyuWochiInformation();
            // When the table has no rows the list is not cleared, so any existing items remain.
            if (dt.Rows.Count > 0)
            {
                lbxLiyuLiyuWochhiwochInformation.Items.Clear();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    // Column 1 becomes the visible text and column 0 the value. The selection
                    // handlers parse that value with Convert.ToInt32, so it must be an integer id.
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    lbxLiyuLiyuWochhiwochInformation.Items.Add(li);
                }
            }
        }

        /// <summary>
        /// Besides emptying the inputs, this returns the page to save mode and to the combo-box
        /// reason view.
        /// </summary>
        private void ClearComponents()
        {
            txtWithdrawalDate.Text = string.Empty;
            cbxWithdrawingReason.ClearSelection();
            txtWithdrawalReason.Text = string.Empty;
            txtWithdrawAmount.Text = string.Empty;
            txtDescription.Text = string.Empty;
            RenderSave();
            RenderOtherReasonNon();
          }

        /// <summary>
        /// The input is parsed with Convert.ToDateTime under the current culture and reformatted as
        /// month/day/year before DateConverter.ConvertToEthiopian2 receives it. Null or empty input
        /// returns an empty string without conversion.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals("")) return "";

            DateConverter dt = new DateConverter();
            string newDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dt.ConvertToEthiopian2(newDate);
        }

        /// <summary>
        /// The key names are what the controller receives, so renaming one here, including
        /// "Withdrawal_Other_Rarson", has to match the controller. "Id" is an empty string when no
        /// list item is selected, as in save mode.
        /// </summary>
        private Dictionary<string, string> WochiData()
        {
            Dictionary<string, string> ht = new Dictionary<string, string>();
                ht.Add("Date", txtWithdrawalDate.Text);
                ht.Add("Withdrawal_Reason", cbxWithdrawingReason.SelectedValue);
                ht.Add("Withdrawal_Other_Rarson", txtWithdrawalReason.Text);
                ht.Add("Amount", txtWithdrawAmount.Text);
                ht.Add("Description", txtDescription.Text);
                ht.Add("UserID", Session["UserID"].ToString());
                ht.Add("Id", lbxLiyuLiyuWochhiwochInformation.SelectedValue);

            return ht;
        }
        protected void btnClear_Click1(object sender, EventArgs e)
        {
            ClearComponents();
        }
        protected void btnSave_Click1(object sender, EventArgs e)
        {
            // Date, reason and amount are required. The other-reason text and the description may
            // be empty.
            bool requiredReady = (txtWithdrawalDate.Text != "" & cbxWithdrawingReason.SelectedValue != "" & txtWithdrawAmount.Text != "");
             if (requiredReady)
            {
                LiyuliyuWochiwochController l = new LiyuliyuWochiwochController();
                // After a successful save the form is cleared and the list reloaded, so the new
                // record appears as an item.
                if (l.SaveLiyuLiyuWochi(WochiData()))
                {
                    RadNotification1.Text = "በትክክል ተመዝግቧል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    ClearComponents();
                    RenderSave();
                    FillLiyuLiyuWochiListBox();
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
                RadNotification1.Text = "አልተመዘገበም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void btnUpdate_Click1(object sender, EventArgs e)
        {
            // These are the same required-field rules as for saving, applied to the record picked
            // from the list.
            bool requiredReady = (txtWithdrawalDate.Text != "" & cbxWithdrawingReason.SelectedValue != "" & txtWithdrawAmount.Text != "");
            if (requiredReady)
            {
                LiyuliyuWochiwochController l = new LiyuliyuWochiwochController();
                // The id in WochiData comes from the current list selection, so which record is
                // updated depends on that selection being unchanged since it was loaded.
                if (l.UpdateLiyuLiyu(WochiData()))
                {
                    RadNotification1.Text = "በትክክል ተሻሽሏል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    ClearComponents();
                    RenderSave();
                    FillLiyuLiyuWochiListBox();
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
                RadNotification1.Text = "አልተሻሻለም! መረጃው አልተሟላም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        protected void lbxLiyuLiyuWochhiwochInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Convert.ToInt32 throws if the selected value is not a number.
            int id = Convert.ToInt32(lbxLiyuLiyuWochhiwochInformation.SelectedValue);
            LiyuliyuWochiwochController l = new LiyuliyuWochiwochController();
            // The columns read below are 1 date, 2 reason code, 3 other-reason text, 4 amount and
            // 5 description.
            DataTable dt = l.LoadLiyuLiyuWochiInformation(id);
            if (dt.Rows.Count > 0)
            {
                // A stored date is shown after ChangeToEthiopian, and an empty one leaves the box
                // blank.
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtWithdrawalDate.Text = ChangeToEthiopian((dt.Rows[0].ItemArray[1].ToString()));
                else
                    txtWithdrawalDate.Text = string.Empty;
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    cbxWithdrawingReason.SelectedValue = dt.Rows[0].ItemArray[2].ToString();
                else
                    cbxWithdrawingReason.ClearSelection();
                  // A non-empty other-reason text switches the form to the free-text box, which
                  // hides the combo box even though it was set from column 2 just above.
                  if (!string.IsNullOrEmpty(dt.Rows[0].ItemArray[3].ToString()))
                  {
                      RenderOtherReason();
                      if (dt.Rows[0].ItemArray[3].ToString() != "")
                          txtWithdrawalReason.Text = dt.Rows[0].ItemArray[3].ToString();
                      else
                          txtWithdrawalReason.Text = string.Empty;
                    }
                else
                {
                    RenderOtherReasonNon();
                }
                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtWithdrawAmount.Text = dt.Rows[0].ItemArray[4].ToString();
                else
                    txtWithdrawAmount.Text = string.Empty;
                  if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtDescription.Text = dt.Rows[0].ItemArray[5].ToString();
                else
                    txtDescription.Text = string.Empty;
                // The form now holds an existing record, so save is disabled and update and letter
                // generation are enabled.
                RenderUpdate();
            }
        }

        protected void cbxWithdrawingReason_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Only reason value "5" calls for free text. Any other value hides the text box.
            if (cbxWithdrawingReason.SelectedValue == "5")
            {
                RenderOtherReason();
            }
            else
                RenderOtherReasonNon();
        }
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderConfirmationPanel();
        }
        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderWaitingPanel();
        }
        protected void rbxwithdrawalType_SelectedIndexChanged1(object sender, EventArgs e)
        {
            // Value "2" leaves this page for the confirmation page, and other values keep the user
            // here.
            if (rbxWithdrawalType.SelectedValue == "2")
                Response.Redirect("~/Confirmations/FInanceWithdrawalConfirmation.aspx");
        }

        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {

        }
        protected void btnConfirm_Click(object sender, EventArgs e)
        {

        }
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {

        }
        protected void Button1_Click(object sender, EventArgs e)
        {

        }
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            LiyuliyuWochiwochController l = new LiyuliyuWochiwochController();
            // The record is reloaded from the controller instead of trusting the form, so the
            // check uses the stored status columns 6 and 7.
            DataTable dt = l.LoadLiyuLiyuWochiInformation(Convert.ToInt32(lbxLiyuLiyuWochhiwochInformation.SelectedValue));
            // A letter is produced only when both columns equal "1". Otherwise the user gets a
            // denial notification.
            if (dt.Rows[0].ItemArray[6].ToString() == "1" & dt.Rows[0].ItemArray[7].ToString() == "1")
            {
                GenerateWithdrawalLetter withdrawalLetter = new GenerateWithdrawalLetter();
                withdrawalLetter.ReportParameters["withdrawalId"].Value = Convert.ToInt32(lbxLiyuLiyuWochhiwochInformation.SelectedValue);
                // The report date is today's short date in the current culture. ChangeToEthiopian
                // parses it back with that same culture, so the round trip holds.
                withdrawalLetter.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                this.rvLetter.Report = withdrawalLetter;
                // Assigning the report to rvLetter before showing ttForReport means the viewer
                // already has its parameters when it appears.
                ttForReport.Show();
            }
            else
            {
                RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
    }
}
