/*
 * Runs an HR confirmation page for Wukilina requests, with two lists: requests the boss has
 * already decided on (Panel2) and requests still waiting for the boss (Panel3). On the first load
 * it fills both lists from SpecialRepresentationsController, hides every detail control and both
 * panels, and prefills the HR name and date. Selecting an item loads that row through
 * LoadWukilinaInformation, copies its columns into text boxes and shows them. For the decided list
 * it also stores column 18 in Session and txtId, which the confirm and letter handlers read later,
 * so a selection must come before them.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using ZENNORIA.RegistrationControllers;
using ZENNORIA.Administrator;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Certificates_and_Letters;

namespace ZENNORIA.Confirmations
{
    public partial class HRWukilinaConfirmation : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, because postbacks keep list contents and visibility
            // through view state. Refilling here on every postback would clear the list selection
            // before the click handlers read SelectedValue.
            if (!IsPostBack)
            {
                RenderBossConfirmedComponentsNon();
                RenderBossUnConfirmedComponentsNon();
                FillBossConfirmedWukilnaConfirmationListBox();
                FillBossUnconfirmedWukilnaConfirmationListBox();
                RenderPanelNon();
                // Formats UTC now with the current culture's short date pattern, and
                // ChangeToEthiopian parses it back with the same culture. This text is later
                // passed unchanged to the controller as the HR confirmation date.
                txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
                // Expects the login to have put UserFullName in the session. If it is absent,
                // ToString on null throws before the page renders.
                txtHRConfimedName.Text = Session["UserFullName"].ToString();
                rvRepresentationLetter.Visible = false;
                btnGenerateConfirmationLetter.Visible = false;
            }
        }

        /// <summary>
        /// Hides every detail control of the decided-requests panel so that nothing shows until a
        /// request is selected. It is called again after confirm or cancel to clear the view.
        /// </summary>
        private void RenderBossConfirmedComponentsNon()
        {
           lblHRConfimedName.Visible = false;
           txtHRConfimedName.Visible = false;
           lblBossName.Visible = false;
           txtBossName.Visible = false;
           txtAgelgayName.Visible = false;
           lblAgelgayName.Visible = false;
           lblWokayName.Visible = false;
           txtWokayName.Visible = false;
           lblReason.Visible = false;
           txtWukilinaReason.Visible = false;
           blSiraZerf.Visible = false;
           txtAgelglotZerf.Visible = false;
           lblStartDate.Visible = false;
           txtSartDate.Visible = false;
           lblEndDate.Visible = false;
           txtEndDate.Visible = false;
           lblHRComment.Visible = false;
           txtHRComment.Visible = false;
           lblBossComment.Visible = false;
           txtBossComment.Visible = false;
           lblBossConfirmationDate.Visible = false;
           txtBossConfirmationDate.Visible = false;
           lblBossConfirmationDate.Visible = false;
           txtBossConfirmationDate.Visible = false;
           lblBossDecition.Visible = false;
           txtBossDecision.Visible = false;
           lblHRConfirmationDate.Visible = false;
           txtHRConfirmationDate.Visible = false;
           btnCancelRequest.Visible = false;
           btnUnconfirnedConfirm.Visible = false;
           btnUnconfirnedClear.Visible = false;
           image4.Visible = false;
        }

        /// <summary>
        /// Shows the decided-request details but keeps btnUnconfirnedClear hidden. It sets
        /// btnCancelRequest visible and btnUnconfirnedConfirm's state, which RenderCanceRequest
        /// then overrides, so that call must come after this one.
        /// </summary>
        private void RenderBossConfirmedComponents()
        {
            lblHRConfimedName.Visible = true;
            txtHRConfimedName.Visible = true;
            lblBossName.Visible = true;
            txtBossName.Visible = true;
            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;
            lblWokayName.Visible = true;
            txtWokayName.Visible = true;
            lblReason.Visible = true;
            txtWukilinaReason.Visible = true;
            blSiraZerf.Visible = true;
            txtAgelglotZerf.Visible = true;
            lblStartDate.Visible = true;
            txtSartDate.Visible = true;
            lblEndDate.Visible = true;
            txtEndDate.Visible = true;
            lblHRComment.Visible = true;
            txtHRComment.Visible = true;
            lblBossComment.Visible = true;
            txtBossComment.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            lblBossDecition.Visible = true;
            txtBossDecision.Visible = true;
            lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true;
            btnCancelRequest.Visible = true;
            btnUnconfirnedConfirm.Visible = true;
            btnUnconfirnedClear.Visible = false;
            image4.Visible = true;
        }

        private void RenderBossUnConfirmedComponentsNon()
        {
            txtAgelgayNameW.Visible = false;
            lblAgelgayNameW.Visible = false;
            lblWokayNameW.Visible = false;
            txtWokayNameW.Visible = false;
            lblWukilnaReasonW.Visible = false;
            txtWukilnaReasonW.Visible = false;
            lblYesiraZerfW.Visible = false;
            txtAgelglotZerfW.Visible = false;
            lblStartDateW.Visible = false;
            txtStartDateW.Visible = false;
            lblEndDateW.Visible = false;
            txtEndDateW.Visible = false;
            lblHRCommentW.Visible = false;
            txtHRCommentW.Visible = false;
            btnTurnBack.Visible = false;
        }

        private void RenderBossUnConfirmedComponents()
        {
            txtAgelgayNameW.Visible = true;
            lblAgelgayNameW.Visible = true;
            lblWokayNameW.Visible = true;
            txtWokayNameW.Visible = true;
            lblWukilnaReasonW.Visible = true;
            txtWukilnaReasonW.Visible = true;
            lblYesiraZerfW.Visible = true;
            txtAgelglotZerfW.Visible = true;
            lblStartDateW.Visible = true;
            txtStartDateW.Visible = true;
            lblEndDateW.Visible = true;
            txtEndDateW.Visible = true;
            lblHRCommentW.Visible = true;
            txtHRCommentW.Visible = true;
            btnTurnBack.Visible = true;
        }

        /// <summary>
        /// Panel2 and Panel3 are toggled as a pair, so after RenderPanel2 or RenderPanel3 exactly
        /// one of them is visible. Here both start hidden.
        /// </summary>
        private void RenderPanelNon()
        {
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
        /// Each row becomes one list item: column 0 is the value and columns 1 and 2, joined by a
        /// space, are the text. For example, a row of "12", "A", "B" gives value "12" and text "A
        /// B". Clearing first keeps a refill after confirm or cancel from adding duplicates.
        /// </summary>
        private void FillBossConfirmedWukilnaConfirmationListBox()
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            DataTable dt;
            dt = ec.LoadBossConfirmedWukilnaList();
            lbxHRConfirmedWukilinaList.Items.Clear();
            // The notification label shows a green prompt when there are rows and a red message
            // when the list is empty.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString() + ' ' + dt.Rows[i].ItemArray[2].ToString();
                    lbxHRConfirmedWukilinaList.Items.Add(item);
                }
                this.lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                this.lblNotification.ForeColor = System.Drawing.Color.Green;
                this.lblNotification.Visible = true;
            }
            else
            {
                this.lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                this.lblNotification.ForeColor = System.Drawing.Color.Red;
                this.lblNotification.Visible = true;
            }
        }

        /// <summary>
        /// Same row-to-item mapping as the decided list, but it fills the waiting list and reports
        /// through lblWaitingList.
        /// </summary>
        private void FillBossUnconfirmedWukilnaConfirmationListBox()
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            DataTable dt;
            dt = ec.LoadBossUnconfirmedWukilnaList();
            lbxBossUnconfirmedAnualLeaveList.Items.Clear();
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = dt.Rows[i].ItemArray[0].ToString();
                    item.Text = dt.Rows[i].ItemArray[1].ToString() + ' ' + dt.Rows[i].ItemArray[2].ToString();
                    lbxBossUnconfirmedAnualLeaveList.Items.Add(item);
                }
                this.lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                this.lblWaitingList.ForeColor = System.Drawing.Color.Green;
                this.lblWaitingList.Visible = true;
            }
            else
            {
                this.lblWaitingList.Text = "ለጊዜው ያልተረጋገጠ የለም";
                this.lblWaitingList.ForeColor = System.Drawing.Color.Red;
                this.lblWaitingList.Visible = true;

                // An empty waiting list also disables the boss comment and boss date boxes, which
                // belong to the decided-request panel.
                this.txtBossComment.Enabled = false;
                this.txtBossConfirmationDate.Enabled = false;
               
            }
        }

        /// <summary>
        /// Null or empty input returns an empty string at once. Otherwise the text is parsed with
        /// the current culture, reformatted as month/day/year, and handed to ConvertToEthiopian2,
        /// whose result is returned. Text that does not parse as a date throws from
        /// Convert.ToDateTime.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            var converter = new DateConverter();
            var valueToConvert = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return converter.ConvertToEthiopian2(valueToConvert);
        }

        /// <summary>
        /// Does the same date prefill as Page_Load, for callers that need to reset the HR date.
        /// </summary>
        private void GateCurrentDate()
        {
            txtHRConfirmationDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }

        /// <summary>
        /// Removes every whitespace character from both the decision text and the literal before an
        /// ordinal, case-insensitive comparison, so stray spaces in the box still match. The
        /// literal is the same one the selection handler writes when column 13 is "1".
        /// </summary>
        private Boolean BossAllowed()
        {
            return String.Equals( System.Text.RegularExpressions.Regex.Replace( txtBossDecision.Text, @"\s", ""), System.Text.RegularExpressions.Regex.Replace("ተፈቅዷል", @"\s", ""), StringComparison.OrdinalIgnoreCase);
        }
        
        private void RenderCanceRequest()
        {
            // When the boss did not allow the request, HR can only cancel it: the cancel button is
            // shown and confirm is disabled. When it was allowed, the opposite holds.
            if (!BossAllowed())
            {
                btnCancelRequest.Visible = true;
                btnUnconfirnedConfirm.Enabled = false;
            }
            else
            {
                btnCancelRequest.Visible = false;
                btnUnconfirnedConfirm.Enabled = true;
            }
        }

        /// <summary>
        /// Delegates straight to AnnualLeaveController and returns its result unchanged.
        /// </summary>
        private int GetAgeIdByALId(int alId)
        {
            AnnualLeaveController ec = new AnnualLeaveController();
            return ec.GetAgeIdByALId(alId);
        }

        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            // Needs a selected item, because Convert.ToInt32 on the empty SelectedValue throws a
            // FormatException. Agelgay_Id comes from the last selection handler run; if the
            // session has no such value, Convert.ToInt32 on null yields 0.
            if (ec.AssureWukilnaProcess(Session["UserID"].ToString(), Convert.ToInt32(lbxHRConfirmedWukilinaList.SelectedValue), txtHRConfirmationDate.Text, Convert.ToInt32(Session["Agelgay_Id"])))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                // After a successful confirm, the list is reloaded without the handled item and
                // the details are hidden. The letter button appears, while confirm is hidden so
                // the same request cannot be submitted twice from this view.
                FillBossConfirmedWukilnaConfirmationListBox();
                RenderBossConfirmedComponentsNon();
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

        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            // Uses the same selected value and HR date text as confirm. A false result leaves the
            // page unchanged and shows no message.
            if (ec.CancelWukilnaRequest(Convert.ToInt32(lbxHRConfirmedWukilinaList.SelectedValue), txtHRConfirmationDate.Text))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillBossConfirmedWukilnaConfirmationListBox();
                RenderBossConfirmedComponentsNon();
            }
        }

        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            // Loads details by the value selected in lbxHRConfirmedWukilinaList. The column
            // indexes below must match the row layout that LoadWukilinaInformation returns. An
            // empty result leaves the previous details on screen.
            DataTable dt = ec.LoadWukilinaInformation(Convert.ToInt32(lbxHRConfirmedWukilinaList.SelectedValue));
            
            if (dt.Rows.Count > 0)
            {
                // Column 18 overwrites Session["Agelgay_Id"] only when it is non-empty, so an
                // empty value keeps the previous selection's id. txtId, set further down, takes
                // the column either way.
                if (dt.Rows[0].ItemArray[18].ToString() != "")
                    Session["Agelgay_Id"] = dt.Rows[0].ItemArray[18].ToString();
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtAgelgayName.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtAgelgayName.Text = string.Empty;
                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtWukilinaReason.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtWukilinaReason.Text = string.Empty;
                // The name is columns 5, 6 and 7 joined by single spaces, but only column 6 is
                // tested. If column 6 is empty the box is cleared even when 5 and 7 have values;
                // for example "A", "", "C" gives an empty box.
                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtWokayName.Text = dt.Rows[0].ItemArray[5].ToString() + ' ' + dt.Rows[0].ItemArray[6].ToString() + ' ' + dt.Rows[0].ItemArray[7].ToString();
                else
                    txtWokayName.Text = string.Empty;
                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    txtAgelglotZerf.Text = dt.Rows[0].ItemArray[9].ToString();
                else
                    txtAgelglotZerf.Text = string.Empty;
                // Both dates go through ChangeToEthiopian, so they display in the same converted
                // form as the HR date.
                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtSartDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else
                    txtSartDate.Text = string.Empty;
                if (dt.Rows[0].ItemArray[11].ToString() != "")
                    txtEndDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[11].ToString());
                else
                    txtEndDate.Text = string.Empty;
                if (dt.Rows[0].ItemArray[12].ToString() != "")
                    txtHRComment.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    txtHRComment.Text = string.Empty;
                // Only the exact string "1" in column 13 counts as allowed. Any other value,
                // including empty, shows the other literal, which makes BossAllowed false and
                // leaves only cancel available.
                if (dt.Rows[0].ItemArray[13].ToString() == "1")
                {
                    txtBossDecision.Text = "ተፈቅዷል";
                }
                else
                {
                    txtBossDecision.Text = "አልተፈቀደም";
                }
                if (dt.Rows[0].ItemArray[14].ToString() != "")
                    txtBossComment.Text = dt.Rows[0].ItemArray[14].ToString();
                else
                    txtBossComment.Text = string.Empty;
                if (dt.Rows[0].ItemArray[15].ToString() != "")
                    txtBossConfirmationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[15].ToString());
                else
                    txtBossConfirmationDate.Text = string.Empty;
                // txtId keeps column 18 for the letter handler, which converts it to an integer.
                // An empty value would make that conversion throw.
                this.txtId.Text = dt.Rows[0].ItemArray[18].ToString();
                RenderBossConfirmedComponents();
                // Must follow RenderBossConfirmedComponents, since it overrides the cancel and
                // confirm button states that call just set.
                RenderCanceRequest();
            }
        }
        
        /// <summary>
        /// Loads a waiting request by lbxBossUnconfirmedAnualLeaveList's value. It uses the same
        /// column layout as the decided-request handler but fills the W-suffixed boxes. It stores
        /// no session id, because waiting requests have no confirm action here.
        /// </summary>
        protected void lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SpecialRepresentationsController ec = new SpecialRepresentationsController();
            DataTable dt = ec.LoadWukilinaInformation(Convert.ToInt32(lbxBossUnconfirmedAnualLeaveList.SelectedValue));
            if (dt.Rows.Count > 0)
            {
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtAgelgayNameW.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtAgelgayNameW.Text =  string.Empty;

                if (dt.Rows[0].ItemArray[2].ToString() != "")
                    txtWukilnaReasonW.Text = dt.Rows[0].ItemArray[2].ToString();
                else
                    txtWukilnaReasonW.Text = string.Empty;

                // As in the other handler, only column 6 decides whether the three joined name
                // parts are shown.
                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtWokayNameW.Text = dt.Rows[0].ItemArray[5].ToString() + ' ' + dt.Rows[0].ItemArray[6].ToString() + ' ' + dt.Rows[0].ItemArray[7].ToString();
                else
                    txtWokayNameW.Text =  string.Empty;

                if (dt.Rows[0].ItemArray[9].ToString() != "")
                    txtAgelglotZerfW.Text = dt.Rows[0].ItemArray[9].ToString();
                else
                    txtAgelglotZerfW.Text = string.Empty;

                if (dt.Rows[0].ItemArray[10].ToString() != "")
                    txtStartDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else
                    txtStartDateW.Text = string.Empty;

                if (dt.Rows[0].ItemArray[11].ToString() != "")
                    txtEndDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[11].ToString());
                else
                    txtEndDateW.Text = string.Empty;

                if (dt.Rows[0].ItemArray[12].ToString() != "")
                    txtHRCommentW.Text = dt.Rows[0].ItemArray[12].ToString();
                else
                    txtHRCommentW.Text = string.Empty;
                RenderBossUnConfirmedComponents();
            }
        }
        
        /// <summary>
        /// Turning back shows the decided list in Panel2 and hides the waiting list in Panel3.
        /// </summary>
        protected void btnTurnBack_Click(object sender, EventArgs e)
        {
            RenderPanel2();
        }

        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();
        }

        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        /// <summary>
        /// Builds the representation letter report. employeeId comes from txtId, which a selection
        /// must have set, and employeeName comes from the selected request's name box. The report
        /// opens in the viewer inside the tooltip, and the generate button is hidden again.
        /// </summary>
        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
            GenerateRepresentationtLetterDesigner gener = new GenerateRepresentationtLetterDesigner();
            gener.ReportParameters["employeeId"].Value = Convert.ToInt32(txtId.Text);
            gener.ReportParameters["employeeName"].Value = txtAgelgayName.Text;
            // The report date uses local time, while the HR date text box is filled from UTC.
            gener.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvRepresentationLetter.Report = gener;
            rvRepresentationLetter.Visible = true;
            ttForReport.Show();
            btnGenerateConfirmationLetter.Visible = false;
        }
    }
}
