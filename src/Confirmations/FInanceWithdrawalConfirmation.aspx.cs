/*
 * Lets a finance user review withdrawal requests and confirm or cancel the ones in the
 * boss-confirmed list. On first load it hides both detail panels and their fields, then fills two
 * list boxes from LiyuliyuWochiwochController: one from LoadBossConfirmedWochiInformationForBoss
 * and one from LoadBossUnConfirmedWochiInformationForBoss. Two buttons switch which panel is
 * visible, and picking a list item copies that record's columns into the panel's text boxes.
 * Confirm and cancel re-check the boss decision through BossAllowed before calling
 * LiyuLiyuKifyawochController. On success they refresh the list and offer a Telerik report letter,
 * whose id is read from TextBox1, which the selection handler fills.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIA.FinancialControllers;
using ZENNORIA.Supporting_Tools;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using ZENNORIA.Administrator;
using ZENNORIA.Certificates_and_Letters;
using Telerik.Web.UI;

namespace ZENNORIA.Confirmations
{
    public partial class FInanceWithdrawalConfirmation : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Runs only on the first request, because ASP.NET view state keeps list items, texts
            // and visibility across postbacks. Rerunning this would rebuild the lists and drop the
            // user's selection. The user's name comes from session, so Session["UserFullName"]
            // must already be set before this page is opened.
            if (!this.IsPostBack)
            {
                RenderPanelNon();
                RenderPanel3ComponentsNon();
                RenderPanel2ComponentsNon();
                txtFinanceConfirmerName.Text = Session["UserFullName"].ToString();
                FillBossConfirmedWochiInformation();
                FillBossUnConfirmedWochiInformation();
                txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

            }

        }

        /// <summary>
        /// Null or empty input returns an empty string, so callers can pass a blank database column
        /// straight in. Otherwise the text is parsed with Convert.ToDateTime under the current
        /// culture and reformatted as MM/dd/yyyy for ConvertToEthiopian2. A value from
        /// DateTime.ToString("d") parses back because both steps use the same culture.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals("") )
            {
                return "";
            }
            DateConverter conveter = new DateConverter();
            string dateString = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return conveter.ConvertToEthiopian2(dateString);
        }

        /// <summary>
        /// Panel2 and Panel3 are shown one at a time by RenderPanel2 and RenderPanel3. This method
        /// is the only state with neither panel visible.
        /// </summary>
        private void RenderPanelNon(){
            Panel2.Visible = false;
            Panel3.Visible = false;
        }


        private void RenderPanel2()
        {
            Panel2.Visible = true;
            Panel3.Visible = false;
            

        }

        private void RenderPanel3()
        {
            Panel2.Visible = false;
            Panel3.Visible = true;
            
        }

        /// <summary>
        /// Rebuilds the boss-confirmed list box. It clears the list first, so calling it again
        /// after a confirm or cancel does not duplicate entries. The clear also drops the current
        /// selection.
        /// </summary>
        private void FillBossConfirmedWochiInformation()
        {
            LiyuliyuWochiwochController obj = new LiyuliyuWochiwochController();
            DataTable table = obj.LoadBossConfirmedWochiInformationForBoss();
            lbxBossConfrmedWithdrawalRequestsWithdrawalList.Items.Clear();
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    // Column 0 becomes the item value, which BossAllowed and the handlers below
                    // parse as an integer id. Column 1 is the display text.
                    item.Value = table.Rows[i].ItemArray[0].ToString();
                    item.Text = table.Rows[i].ItemArray[1].ToString();
                    lbxBossConfrmedWithdrawalRequestsWithdrawalList.Items.Add(item);

                }
                // A non-empty result shows the notification in green and an empty result shows a
                // different message in red. Either way lblNotification ends up visible.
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
        /// Same pattern as FillBossConfirmedWochiInformation, but it fills the pending list and
        /// reports through lblWaiting instead of lblNotification.
        /// </summary>
        private void FillBossUnConfirmedWochiInformation()
        {
            LiyuliyuWochiwochController obj = new LiyuliyuWochiwochController();
            DataTable table = obj.LoadBossUnConfirmedWochiInformationForBoss();
            lbxBossUnconfirmedWitthdrawalRequests.Items.Clear();
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = table.Rows[i].ItemArray[0].ToString();
                    item.Text = table.Rows[i].ItemArray[1].ToString();
                    lbxBossUnconfirmedWitthdrawalRequests.Items.Add(item);

                }
                lblWaiting.Text = "ለበለጠ መረጃና ለማርጋገጥ ከዝርዝሩ ይምረጡ!" ;
                lblWaiting.ForeColor = System.Drawing.Color.Green;
                lblWaiting.Visible = true;
             
            }
            else
            {
                lblWaiting.Text = "ለጊዜው ያልተረጋገጠ ወጪ የለም!";
                lblWaiting.ForeColor = System.Drawing.Color.Red;
                lblWaiting.Visible = true;
            }

        }

        /// <summary>
        /// Hides every Panel2 field and its two buttons, so that nothing shows before a record is
        /// selected. RenderPanel2Components is the exact inverse and also shows the finance
        /// confirmer name and date fields filled in Page_Load.
        /// </summary>
        private void RenderPanel2ComponentsNon()
        {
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
            lblBossDecison.Visible = false;
            txtBossDecision.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            lblFinanceConfirmerName.Visible = false;
            txtFinanceConfirmerName.Visible = false;
            lblHRConfirmationDate.Visible = false;
            txtHRConfirmationDate.Visible = false;
            image4.Visible = false;
            btnUnconfirnedConfirm.Visible = false;
            btnUnconfirnedClear.Visible = false;

        }


        private void RenderPanel2Components()
        {
            lblFinanceConfirmerName.Visible = true;
            txtFinanceConfirmerName.Visible = true;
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
            lblBossDecison.Visible = true;
            txtBossDecision.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;
            image4.Visible = true;
            btnUnconfirnedConfirm.Visible = true;
            btnUnconfirnedClear.Visible = true;

        }



        /// <summary>
        /// Hides the read-only fields of Panel3 and its back button until an item in the pending
        /// list is chosen.
        /// </summary>
        private void RenderPanel3ComponentsNon()
        {
            lblWochiReasonW.Visible = false;
            txtWochiReasonW.Visible = false;
            lblAmountW.Visible = false;
            txtAmountW.Visible = false;
            lblRequestedDateW.Visible = false;
            txtRequestedDateW.Visible = false;
            lblFinanceNameW.Visible = false;
            txtFinanceNameW.Visible = false;
            lblFinanceNoteW.Visible = false;
            txtFinanceNoteW.Visible = false;
            btnBack.Visible = false;
        }



        private void RenderPanel3Components()
        {
            lblWochiReasonW.Visible = true;
            txtWochiReasonW.Visible = true;
            lblAmountW.Visible = true;
            txtAmountW.Visible = true;
            lblRequestedDateW.Visible = true;
            txtRequestedDateW.Visible = true;
            lblFinanceNameW.Visible = true;
            txtFinanceNameW.Visible = true;
            lblFinanceNoteW.Visible = true;
            txtFinanceNoteW.Visible = true;
            btnBack.Visible = true;


        }




        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();
        }

        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }





       

        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Gate used by both confirm and cancel. No selection gives an empty SelectedValue, which
        /// fails TryParse and returns false without a database call. Otherwise the record is
        /// reloaded, and only column 8 equal to "1" passes. For example, a row whose column 8 is
        /// "0" or empty is refused, and so is an id with no row.
        /// </summary>
        private bool BossAllowed()
        {
            int wochiId;
            if (!int.TryParse(lbxBossConfrmedWithdrawalRequestsWithdrawalList.SelectedValue, out wochiId))
            {
                return false;
            }
            LiyuliyuWochiwochController obj = new LiyuliyuWochiwochController();
            DataTable table = obj.LoadBossCOnfirmedWochiInformationForBoss(wochiId);
            return table.Rows.Count > 0 && table.Rows[0].ItemArray[8].ToString() == "1";
        }







        /// <summary>
        /// Runs only when BossAllowed accepts the selected record. It then passes the selected id,
        /// the session UserID and the date text shown in txtHRConfirmationDate to
        /// AssureWochiProcess.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {

            LiyuLiyuKifyawochController controller = new LiyuLiyuKifyawochController();
            if (BossAllowed())
            {
                // Convert.ToInt32 here succeeds because BossAllowed has already parsed the same
                // SelectedValue as an integer. The session UserID, however, must hold an integer
                // string.
                if (controller.AssureWochiProcess(Convert.ToInt32(lbxBossConfrmedWithdrawalRequestsWithdrawalList.SelectedValue),
                                                   Convert.ToInt32(Session["UserID"].ToString()),
                                                   txtHRConfirmationDate.Text))
                {
                    RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    // Refreshing the list clears its selection, but TextBox1 still holds the id
                    // written by the selection handler. That is what lets the letter button below
                    // build the report for the record just confirmed.
                    FillBossConfirmedWochiInformation();
                    RenderPanel2Components();
                    btnGenerateConfirmationLetter.Visible = true;
                    btnUnconfirnedConfirm.Visible = false;

                }
                else
                {
                    RadNotification1.Text = "ይቅርታ ኂደቱ አልተረጋገጠም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }
            }
            else
            {
                RadNotification1.Text = "ሃላፊዎቸ ዝውውሩን አልፈቀዱም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }


            
        }

        /// <summary>
        /// Mirrors btnConfirm_Click but calls CancelWochiProcess with the same three arguments. On
        /// success it hides btnConfmedTransactions rather than the confirm button.
        /// </summary>
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            LiyuLiyuKifyawochController controller = new LiyuLiyuKifyawochController();
            if (BossAllowed())
            {
                if (controller.CancelWochiProcess(Convert.ToInt32(lbxBossConfrmedWithdrawalRequestsWithdrawalList.SelectedValue),
                                                       Convert.ToInt32(Session["UserID"].ToString()),
                                                       txtHRConfirmationDate.Text))
                {
                    RadNotification1.Text = "የዝውውር ሂደቱ  ተቁርጧል ";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FillBossConfirmedWochiInformation();
                    RenderPanel2Components();
                    btnGenerateConfirmationLetter.Visible = true;
                    btnConfmedTransactions.Visible = false;
                }
                else
                {
                    RadNotification1.Text = "ይቅርታ ኂደቱ አልተቋረጠም";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }
            }
            else
            {
                RadNotification1.Text = "ሃላፊዎቸ ዝውውሩን አልፈቀዱም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }

        }
        protected void Button1_Click(object sender, EventArgs e)
        {
            RenderPanel2();
        }
        /// <summary>
        /// Loads the full record for the chosen boss-confirmed item and copies its columns into
        /// Panel2. Column 0 is a reason code, 1 is free reason text, 2 the amount, 3 the requested
        /// date, 4 and 5 the finance name and note, 6 and 7 the boss name and comment, 8 the
        /// decision flag and 9 the boss confirmation date. If no row comes back, the fields keep
        /// whatever they showed before.
        /// </summary>
        protected void lbxBossConfrmedWithdrawalRequestsWithdrawalList_SelectedIndexChanged(object sender, EventArgs e)
        {
            LiyuliyuWochiwochController obj = new LiyuliyuWochiwochController();
            DataTable table = obj.LoadBossCOnfirmedWochiInformationForBoss(Convert.ToInt32(lbxBossConfrmedWithdrawalRequestsWithdrawalList.SelectedValue));
            if (table.Rows.Count > 0)
            {
                // Stores the selected id in TextBox1 so it outlives the list refresh that follows
                // a successful confirm or cancel. btnGenerateConfirmationLetter_Click reads it
                // from there.
                TextBox1.Text = lbxBossConfrmedWithdrawalRequestsWithdrawalList.SelectedValue;
                // Codes "1" to "4" map to fixed labels. Code "5" shows the free text from column 1
                // instead, and any other value blanks the box. For example, a row with column 0
                // "5" and column 1 holding a typed reason displays that typed reason.
                if (table.Rows[0].ItemArray[0].ToString() == "1")
                    txtWochiReason.Text = "ግዢ";
                else if (table.Rows[0].ItemArray[0].ToString() == "2")
                    txtWochiReason.Text = "ደሞዝ";
                else if (table.Rows[0].ItemArray[0].ToString() == "3")
                    txtWochiReason.Text = "ጥቅማጥቅም";
                else if (table.Rows[0].ItemArray[0].ToString() == "4")
                    txtWochiReason.Text = "ሥጦታ/ዕርዳታ";
                else if (table.Rows[0].ItemArray[0].ToString() == "5")
                    txtWochiReason.Text = table.Rows[0].ItemArray[1].ToString();

                else
                    txtWochiReason.Text = string.Empty;

                // A database null becomes "" through ToString, so each empty column clears its
                // text box. This stops stale text from a previously selected record from remaining
                // on screen.
                if (table.Rows[0].ItemArray[2].ToString() != "")
                    txtAmount.Text = table.Rows[0].ItemArray[2].ToString();
                else
                    txtAmount.Text = string.Empty;

                if (table.Rows[0].ItemArray[3].ToString() != "")
                    txtRequestedDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[3].ToString());
                else
                    txtRequestedDate.Text = string.Empty;

                if (table.Rows[0].ItemArray[4].ToString() != "")
                    txtFinanceName.Text = table.Rows[0].ItemArray[4].ToString();
                else
                    txtFinanceName.Text = string.Empty;

                if (table.Rows[0].ItemArray[5].ToString() != "")
                    txtFinanceNote.Text = table.Rows[0].ItemArray[5].ToString();
                else
                    txtFinanceNote.Text = string.Empty;

                if (table.Rows[0].ItemArray[6].ToString() != "")
                    txtBossName.Text = table.Rows[0].ItemArray[6].ToString();
                else
                    txtBossName.Text = string.Empty;

                if (table.Rows[0].ItemArray[7].ToString() != "")
                    txtBossComment.Text = table.Rows[0].ItemArray[7].ToString();
                else
                    txtBossComment.Text = string.Empty;


                // The decision flag uses the same "1" that BossAllowed checks. "1" and "0" get
                // fixed labels, and anything else leaves the box empty.
                if (table.Rows[0].ItemArray[8].ToString() == "1")
                    txtBossDecision.Text = "ተፈቅዷል";
                else if (table.Rows[0].ItemArray[8].ToString() == "0")
                    txtBossDecision.Text = "አልተፈቀደም";
                else
                    txtBossDecision.Text = string.Empty;

                if (table.Rows[0].ItemArray[9].ToString() != "")
                    txtBossConfirmationDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[9].ToString());
                else
                    txtBossConfirmationDate.Text = string.Empty;

                // Fields are shown only after they are filled, so a lookup that returns no row
                // leaves Panel2's fields in their current visibility.
                RenderPanel2Components();
            }

        }
        /// <summary>
        /// Works like the confirmed-list handler, but loads the record through
        /// LoadWOchiInformationForBoss and reads only columns 0 to 5 into Panel3. It applies the
        /// same reason-code mapping and does not set TextBox1.
        /// </summary>
        protected void lbxBossUnconfirmedWitthdrawalRequests_SelectedIndexChanged(object sender, EventArgs e)
        {
            LiyuliyuWochiwochController obj = new LiyuliyuWochiwochController();
            DataTable table = obj.LoadWOchiInformationForBoss(Convert.ToInt32(lbxBossUnconfirmedWitthdrawalRequests.SelectedValue));
            if (table.Rows.Count > 0)
            {
                if (table.Rows[0].ItemArray[0].ToString() == "1")
                    txtWochiReasonW.Text = "ግዢ";
                else if (table.Rows[0].ItemArray[0].ToString() == "2")
                    txtWochiReasonW.Text = "ደሞዝ";
                else if (table.Rows[0].ItemArray[0].ToString() == "3")
                    txtWochiReasonW.Text = "ጥቅማጥቅም";
                else if (table.Rows[0].ItemArray[0].ToString() == "4")
                    txtWochiReasonW.Text = "ሥጦታ/ዕርዳታ";
                else if (table.Rows[0].ItemArray[0].ToString() == "5")
                    txtWochiReasonW.Text = table.Rows[0].ItemArray[1].ToString();

                else
                    txtWochiReasonW.Text = string.Empty;

                if (table.Rows[0].ItemArray[2].ToString() != "")
                    txtAmountW.Text = table.Rows[0].ItemArray[2].ToString();
                else
                    txtAmountW.Text = string.Empty;

                if (table.Rows[0].ItemArray[3].ToString() != "")
                    txtRequestedDateW.Text = ChangeToEthiopian(table.Rows[0].ItemArray[3].ToString());
                else
                    txtRequestedDateW.Text = string.Empty;

                if (table.Rows[0].ItemArray[4].ToString() != "")
                    txtFinanceNameW.Text = table.Rows[0].ItemArray[4].ToString();
                else
                    txtFinanceNameW.Text = string.Empty;

                if (table.Rows[0].ItemArray[5].ToString() != "")
                    txtFinanceNoteW.Text = table.Rows[0].ItemArray[5].ToString();
                else
                    txtFinanceNoteW.Text = string.Empty;

              
                RenderPanel3Components();
            }

        }

        /// <summary>
        /// Builds the letter from TextBox1, so a record must have been selected in the confirmed
        /// list first, or Convert.ToInt32 fails on empty text. The report date is today's UTC date
        /// passed through ChangeToEthiopian.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            GenerateWithdrawalLetter report = new GenerateWithdrawalLetter();
            report.ReportParameters["withdrawalId"].Value = Convert.ToInt32(TextBox1.Text);
            report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            // The report is attached to the viewer before the tooltip that contains it is shown.
            // The button is then hidden, so it reappears only after the next successful confirm or
            // cancel.
            rvLetter.Report = report;
            ttForReport.Show();
            btnGenerateConfirmationLetter.Visible = false;
        }
    }
}
