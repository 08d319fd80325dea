/*
 * Lets a logged-in approver review pending withdrawal requests and confirm or reject each one. On
 * first load the page hides its detail controls, fills in the approver name and today's date, and
 * fills the list from the withdrawal controller. Choosing a list item loads that request's reason,
 * amount, date and finance details and reveals the controls. Confirming packs the selection,
 * session user, comment, decision and date into a string dictionary for the controller. On success
 * it reloads the list and hides the details again. Session must already hold UserFullName and
 * UserID, because both are read with ToString.
 */
using System;

using System.Data;

using System.Collections.Generic;
using ZENNORIA.Administrator;
using ZENNORIA.FinancialControllers;

namespace ZENNORIA.Confirmations
{
    public partial class BossWithdrawalConfirmation : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request. On postbacks the controls keep their text and
            // visibility through view state, so the list and date are not rebuilt each time a
            // button is pressed.
            if (!IsPostBack)
            {
                // Details stay hidden until a request is selected from the list.
                RenderCoponentsNon();
                txtBossName.Text = Session["UserFullName"].ToString();
                FillBossUnconfirmedListBox();
                // Today's UTC date is written as a short date in the current culture and then
                // converted to the Ethiopian calendar, both for display and for sending with the
                // confirmation.
                txtBossConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        #region ================ Function  ================
        /// <summary>
        /// Render Component Function
        /// </summary>
        private void RenderCoponentsNon()
        {
            // Hides every detail label, text box, button and the decision list. It is called on
            // first load and after a successful confirmation, and is the exact reverse of
            // RenderCoponents.
            lblBossName.Visible = false;
            txtBossName.Visible = false;

            lblWochiReason.Visible = false;
            txtWochiReason.Visible = false;

            lblAmount.Visible = false;
            txtAmount.Visible = false;

            lblRequestedDate.Visible = false;
            txtRequestedDate.Visible = false;

            lblFinanceName.Visible = false;
            txtFinanceName.Visible = false;

            lblFinanceNote.Visible = false;
            txtFinanceNote.Visible = false;

            lblBossName.Visible = false;
            txtBossName.Visible = false;

            lblBossComment.Visible = false;
            txtBossComment.Visible = false;

            lblBossConfirmationDate.Visible = false;
            lblBossConfirmationDate.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            image4.Visible = false;

            btnClear.Visible = false;
            btnConfirm.Visible = false;

            rbxConfirmationType.Visible = false;
        }

        /// <summary>
        /// Shows the same set of controls that RenderCoponentsNon hides. It is called only once the
        /// selected request has returned at least one row.
        /// </summary>
        private void RenderCoponents()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;

            lblWochiReason.Visible = true;
            txtWochiReason.Visible = true;

            lblAmount.Visible = true;
            txtAmount.Visible = true;

            lblRequestedDate.Visible = true;
            txtRequestedDate.Visible = true;

            lblFinanceName.Visible = true;
            txtFinanceName.Visible = true;

            lblFinanceNote.Visible = true;
            txtFinanceNote.Visible = true;

            lblBossName.Visible = true;
            txtBossName.Visible = true;

            lblBossComment.Visible = true;
            txtBossComment.Visible = true;

            lblBossConfirmationDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            image4.Visible = true;

            btnClear.Visible = true;
            btnConfirm.Visible = true;

            rbxConfirmationType.Visible = true;
        }

        /// <summary>
        /// Builds the payload for SendBossWochiConfirmationData. Id is added only when a list item
        /// is selected. UserID, Boss_Comment, Confirmation_Type and Confirmation_Date are always
        /// present and hold null instead of an empty string. For example, a decision of value 1
        /// with no comment gives Boss_Comment = null and Confirmation_Type = "1".
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            var dic = new Dictionary<string, string>();
            if (!String.IsNullOrEmpty(lbxWithdrawalList.SelectedValue))
            {
                dic.Add("Id", lbxWithdrawalList.SelectedValue);
            }
            // Session["UserID"] must exist, because calling ToString on a missing entry throws
            // before the empty check is reached.
            if (!String.IsNullOrEmpty(Session["UserID"].ToString()))
            {
                dic.Add("UserID", Session["UserID"].ToString());
            }
            else
                dic.Add("UserID", null);
            if (!String.IsNullOrEmpty(txtBossComment.Text))
            {
                dic.Add("Boss_Comment", txtBossComment.Text);
            }
            else
                dic.Add("Boss_Comment", null);
            if (!String.IsNullOrEmpty(rbxConfirmationType.SelectedValue))
            {
                dic.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            }
            else
                dic.Add("Confirmation_Type", null);
            if (!String.IsNullOrEmpty(txtBossConfirmationDate.Text))
            {
                dic.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            }
            else
                dic.Add("Confirmation_Date", null);
            return dic;
        }

        /// <summary>
        /// Rebuilds the pending list from scratch. Clearing it first stops items from an earlier
        /// fill from being duplicated when this runs again after a confirmation.
        /// </summary>
        private void FillBossUnconfirmedListBox()
        {
            var controller = new LiyuliyuWochiwochController();
            DataTable dtLbx = controller.LoadWOchiInformationForBoss();
            lbxWithdrawalList.Items.Clear();
            if (dtLbx.Rows.Count > 0)
            {
                for (int i = 0; i < dtLbx.Rows.Count; i++)
                {
                    var li = new System.Web.UI.WebControls.ListItem();
                    // Column 0 becomes the item value, which is later parsed as the integer
                    // request id, and column 1 is the text shown in the list.
                    li.Value = dtLbx.Rows[i].ItemArray[0].ToString();
                    li.Text = dtLbx.Rows[i].ItemArray[1].ToString();
                    lbxWithdrawalList.Items.Add(li);
                }
                // When items are present a green prompt is shown. When there are none, a red
                // notice takes its place so the empty list is explained.
                lblNotification.Text = "ለበለጠ መረጃና ለማርጋገጥ ከዝርዝሩ ይምረጡ!";
                lblNotification.ForeColor = System.Drawing.Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ ወጪ የለም!";
                lblNotification.ForeColor = System.Drawing.Color.Red;
                lblNotification.Visible = true;
            }
        }

        /// <summary>
        /// Converts a parsable date string into an Ethiopian calendar string. Null or empty input
        /// returns an empty string instead of throwing. Otherwise the value is parsed in the
        /// current culture, reformatted in month/day/year order and passed to DateConverter. Text
        /// the parser rejects makes Convert.ToDateTime throw a FormatException.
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

        #endregion
        #region ================ Event Handler  ================
        /// <summary>
        /// Loads the chosen request by id and fills the read-only fields from the first row. Column
        /// 0 is a reason code, 1 a free-text reason, 2 the amount, 3 the requested date, and 4 and
        /// 5 the finance name and note. Details are revealed only when a row comes back; otherwise
        /// visibility stays as it was. The selected value goes through Convert.ToInt32, so it must
        /// be the numeric id set by FillBossUnconfirmedListBox.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            var controller = new LiyuliyuWochiwochController();
            DataTable dt = controller.LoadWOchiInformationForBoss(Convert.ToInt32(lbxWithdrawalList.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                // Codes 1 to 4 map to fixed captions. Code 5 shows the free text from column 1
                // instead, and any other code leaves the reason blank.
                if (dt.Rows[0].ItemArray[0].ToString() == "1")//purchase
                    txtWochiReason.Text = "ግዢ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "2")
                    txtWochiReason.Text = "ደሞዝ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "3")
                    txtWochiReason.Text = "ጥቅማጥቅም";
                else if (dt.Rows[0].ItemArray[0].ToString() == "4")
                    txtWochiReason.Text = "ሥጦታ/ዕርዳታ";
                else if (dt.Rows[0].ItemArray[0].ToString() == "5")
                    txtWochiReason.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtWochiReason.Text = string.Empty;
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtAmount.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtAmount.Text = string.Empty;
                // The requested date is converted to the Ethiopian calendar before it is
                // displayed.
                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtRequestedDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[3].ToString());
                else
                    txtRequestedDate.Text = string.Empty;
                if (dt.Rows[0].ItemArray[4].ToString() != "")
                    txtFinanceName.Text = dt.Rows[0].ItemArray[4].ToString();
                else
                    txtFinanceName.Text = string.Empty;
                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtFinanceNote.Text = dt.Rows[0].ItemArray[5].ToString();
                else
                    txtFinanceNote.Text = string.Empty;

                RenderCoponents();
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {

        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            //Check for radio buttom selection is made or not
            if (rbxConfirmationType.SelectedValue != "")
            {
                //validate the comment if the selected radio button is Yakyedal
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 | txtBossComment.Text != "")
                {
                    var controller = new LiyuliyuWochiwochController();
                    // Sending first requires a selected decision, and then either the decision
                    // value 1 or a non-empty comment. On success the list is refilled first so it
                    // reflects what the controller now reports as pending; then the details are
                    // hidden and the comment and decision are cleared. On failure the entered
                    // values are kept so the user can retry.
                    if (controller.SendBossWochiConfirmationData(BossConfirmationData()))
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        FillBossUnconfirmedListBox();
                        RenderCoponentsNon();
                        txtBossComment.Text = string.Empty;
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
        #endregion
    }
}
