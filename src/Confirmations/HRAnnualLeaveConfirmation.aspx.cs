/*
 * Runs an HR page that finishes annual leave requests. On first load it hides every detail
 * control, fills two list boxes from AnnualLeaveController (leaves the boss has decided and leaves
 * still awaiting the boss) and stamps today's date through DateConverter. Two buttons switch
 * between Panel2 and Panel3, and picking a list entry loads that leave's row into the matching
 * text boxes. From Panel2 HR confirms or cancels, each sending a dictionary built from the text
 * boxes and Session. A confirmed leave becomes a Telerik report letter using the id left in
 * txtAgelgayId, since state between postbacks lives only in controls and Session.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.AllocationControllers;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Certificates_and_Letters;

namespace ZENNORIA.Confirmations
{
    public partial class HRAnnualLeaveConfirmation : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the controls keep their values and
            // visibility through view state, so the handlers below build on that state instead of
            // this setup.
            if (!IsPostBack)
            {
                RenderBossConfirmedComponentsNon();
                RenderBossUnConfirmedComponentsNon();
                GateCurrentDate();
                FillBossConfirmedAnnualLeaveConfirmationListBox();
                FillBossunConfirmedAnnualLeaveConfirmationListBox();
                RenderPanelNon();
                // Session must already hold "UserFullName"; if it is missing, ToString on the null
                // value throws and the page does not load.
                txtHRName.Text = Session["UserFullName"].ToString();
                rvAnnualLeaveLetter.Visible = false;
                // The HR confirmation date is taken from UTC time, while the letter date in
                // btnGenerateConfirmationLetter_Click uses local time, so near midnight the two
                // can fall on different days.
                txtHRConfirmationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// Fills the HR confirmation date box with today's date; it is called again each time a
        /// confirmed leave is selected, so the date shown is the time of selection, not of first
        /// load.
        /// </summary>
        private void GateCurrentDate()
        {
            txtHRConfirmationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));

        }

        //Components Rendering
        private void RenderPanelNon()
        {
            // Panel2 holds the boss-decided list and Panel3 the waiting list; at most one is
            // visible after any of these three methods runs.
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

        private void RenderBossConfirmedComponentsNon()
        {
            // The HR name label and box are hidden here and RenderBossConfirmedComponents does not
            // show them again, so they stay hidden once this has run.
            lblHRName.Visible = false; txtHRName.Visible = false; lblBossName.Visible = false; txtBossName.Visible = false;
            txtAgelgayName.Visible = false; lblAgelgayName.Visible = false; lblNumberOfAvaliableDays.Visible = false;
            txtCurrentAvailableDayes.Visible = false; lblNumberOfRequesedDays.Visible = false; txtNumberOfRequestedDays.Visible = false;
            lblStartingDays.Visible = false; txtStartDate.Visible = false; lblReturningDate.Visible = false;
            txtReturningDate.Visible = false; lblNote.Visible = false; txtNote.Visible = false; lblBossComment.Visible = false;
            txtBossComment.Visible = false; lblBossConfirmationDate.Visible = false; txtBossConfirmationDate.Visible = false;
            lblBossDecison.Visible = false; txtBossDecision.Visible = false; lblHRConfirmationDate.Visible = false;
            txtHRConfirmationDate.Visible = false; image4.Visible = false;
            btnUnconfirnedConfirm.Visible = false; btnUnconfirnedClear.Visible = false; image4.Visible = false;
        }
        private void RenderBossConfirmedComponents()
        {
            // Shows every detail field of Panel2 and both action buttons; whether the confirm
            // button is usable is set separately through Enabled by RenderCanceRequest.
            lblBossName.Visible = false; txtBossName.Visible = false; txtAgelgayName.Visible = true; lblAgelgayName.Visible = true; lblNumberOfAvaliableDays.Visible = true;
            txtCurrentAvailableDayes.Visible = true; lblNumberOfRequesedDays.Visible = true; txtNumberOfRequestedDays.Visible = true;
            lblStartingDays.Visible = true; txtStartDate.Visible = true; lblReturningDate.Visible = true;
            txtReturningDate.Visible = true; lblNote.Visible = true; txtNote.Visible = true; lblBossComment.Visible = true;
            txtBossComment.Visible = true; lblBossConfirmationDate.Visible = true; txtBossConfirmationDate.Visible = true;
            lblBossDecison.Visible = true; txtBossDecision.Visible = true; lblHRConfirmationDate.Visible = true;
            txtHRConfirmationDate.Visible = true; image4.Visible = true;
            btnUnconfirnedConfirm.Visible = true; btnUnconfirnedClear.Visible = true; image4.Visible = true;
        }

        private void RenderBossUnConfirmedComponentsNon()
        {
            txtAgelgayNameW.Visible = false; lblAgelgayNameW.Visible = false; lblCurrentAvailableNumberOfDaysW.Visible = false;
            txtCurrentAvalableNumberOfDaysW.Visible = false; lblNumberOfRequestdDaysW.Visible = false; txtNumberOfRequestedDaysW.Visible = false;
            lblStartingDateW.Visible = false; txtStartingDateW.Visible = false; lblReturningDateW.Visible = false;
            txtReturningDateW.Visible = false; lblNoteW.Visible = false; txtNoteW.Visible = false;
        }
        private void RenderBossUnConfirmedComponents()
        {
            txtAgelgayNameW.Visible = true; lblAgelgayNameW.Visible = true; lblCurrentAvailableNumberOfDaysW.Visible = true;
            txtCurrentAvalableNumberOfDaysW.Visible = true; lblNumberOfRequestdDaysW.Visible = true; txtNumberOfRequestedDaysW.Visible = true;
            lblStartingDateW.Visible = true; txtStartingDateW.Visible = true; lblReturningDateW.Visible = true;
            txtReturningDateW.Visible = true; lblNoteW.Visible = true; txtNoteW.Visible = true;
        }

        /// <summary>
        /// Looks up a display name for an employee id; both list fills call this once per row, so
        /// each list entry costs one controller call.
        /// </summary>
        private string GetFullNameById(int agelgayId)
        {
            var agelgayInfoController = new AgelgayInformationController();
            return agelgayInfoController.GetFullNameById(agelgayId);
        }

        /// <summary>
        /// Maps an annual leave id (the list item value) to the employee id that AssureAnnualLeave
        /// needs as its second argument.
        /// </summary>
        private int GetAgeIdByALId(int alId)
        {
            var alController = new AnnualLeaveController();
            return alController.GetAgeIdByALId(alId);
        }

        // Filling all the list boxes in the waiting list box and the confirmed list box
        private void FillBossConfirmedAnnualLeaveConfirmationListBox()
        {
            var alController = new AnnualLeaveController();

            // Column 0 of each row becomes the item value (the leave id used by every later
            // handler), column 1 is an employee id turned into a name, and column 2 is appended
            // after a space to form the shown text.
            var alTable = alController.LoadBossConfirmedAnnualLeave();

            lbxBossConfirmedAnnualLeaveList.Items.Clear();
            if (alTable.Rows.Count > 0)
            {
                for (int i = 0; i < alTable.Rows.Count; i++)
                {
                    var listItem = new ListItem();
                    // The item value must stay the numeric leave id, because the selection,
                    // confirm and cancel handlers all pass it through Convert.ToInt32.
                    listItem.Value = alTable.Rows[i].ItemArray[0].ToString();
                    listItem.Text = GetFullNameById(Convert.ToInt32(alTable.Rows[i].ItemArray[1].ToString())) + " " + alTable.Rows[i].ItemArray[2].ToString();
                    lbxBossConfirmedAnnualLeaveList.Items.Add(listItem);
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
                // With no boss-decided leaves, the boss comment and date boxes are disabled, and
                // nothing in this class enables them again.
                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;
            }
        }

        private void FillBossunConfirmedAnnualLeaveConfirmationListBox()
        {
            var alController = new AnnualLeaveController();

            // Same row layout as the boss-decided list: column 0 is the leave id, column 1 the
            // employee id, column 2 extra text shown after the name.
            var alTable = alController.LoadBossUnconfirmedAnnualLeaveForBoss();

            lbxBossUnconfirmedAnualLeaveList.Items.Clear();
            if (alTable.Rows.Count > 0)
            {
                for (int i = 0; i < alTable.Rows.Count; i++)
                {
                    var listItem = new ListItem();
                    listItem.Value = alTable.Rows[i].ItemArray[0].ToString();
                    listItem.Text = GetFullNameById(Convert.ToInt32(alTable.Rows[i].ItemArray[1].ToString())) + " " + alTable.Rows[i].ItemArray[2].ToString();
                    lbxBossUnconfirmedAnualLeaveList.Items.Add(listItem);
                }
                lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitingList.ForeColor = System.Drawing.Color.Green;
                lblWaitingList.Visible = true;
            }
            else
            {
                lblWaitingList.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblWaitingList.ForeColor = System.Drawing.Color.Red;
                lblWaitingList.Visible = true;
                // This empty-list branch disables the same Panel2 boss fields as the other fill
                // method, so an empty waiting list also locks them even when boss-decided leaves
                // exist.
                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;
            }
        }

        //Converting to ethiopian
        protected string ChangeToEthiopian(string date)
        {
            // Null or empty input returns an empty string, which lets callers pass database text
            // directly without checking it first.
            if (String.IsNullOrEmpty(date) || date.Equals(""))
                return "";
            else
            {
                var convertion = new DateConverter();
                // Convert.ToDateTime parses with the current culture, and String.Format also uses
                // it, so the "/" in the pattern becomes that culture's date separator before
                // ConvertToEthiopian2 receives the text.
                string selectedDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return convertion.ConvertToEthiopian2(selectedDate);
            }
        }

        //Building the request data for Boss Confirmed Annual Leave
        private Dictionary<string, string> BossConfirmationData()
        {
            // Builds the request shared by confirm and cancel; the key strings, spelling included,
            // are exactly what AnnualLeaveController receives.
            var confirmData = new Dictionary<string, string>();

            // "Id" is added only when a leave is selected, so with no selection the dictionary has
            // no "Id" key at all rather than a null value.
            if (!String.IsNullOrEmpty(lbxBossConfirmedAnnualLeaveList.SelectedValue))
            {
                confirmData.Add("Id", lbxBossConfirmedAnnualLeaveList.SelectedValue);
            }
            // Session must hold "UserID"; a missing value throws here before any controller call
            // is made.
            confirmData.Add("UserID", Session["UserID"].ToString());
            confirmData.Add("Requested_Days", txtNumberOfRequestedDays.Text);
            // Empty optional fields are stored as null rather than as an empty string, so the
            // receiver can tell a blank field from a filled one.
            if (!String.IsNullOrEmpty(txtBossComment.Text))
            {
                confirmData.Add("Boss_Comment", txtBossComment.Text);
            }
            else confirmData.Add("Boss_Comment", null);
            if (!String.IsNullOrEmpty(txtBossDecision.Text))
            {
                confirmData.Add("Confirmation_Type", txtBossDecision.Text);
            }
            else confirmData.Add("Confirmation_Type", null);
            if (!String.IsNullOrEmpty(txtBossConfirmationDate.Text))
            {
                confirmData.Add("Bosss_Confirmation_Date", txtBossConfirmationDate.Text);
            }
            else confirmData.Add("Bosss_Confirmation_Date", null);

            if (!String.IsNullOrEmpty(txtHRConfirmationDate.Text))
            {
                confirmData.Add("HR_Confirmation_Date", txtHRConfirmationDate.Text);
            }
            else confirmData.Add("HR_Confirmation_Date", null);
            return confirmData;
        }

        //Clearing the selected boss confirmed annual leave confirmatin components
        private void ClearComponents()
        {
            // Clears only the Panel2 detail boxes; txtAgelgayId, txtBossDecision and the HR date
            // keep their values.
            txtAgelgayName.Text = string.Empty;
            txtCurrentAvailableDayes.Text = string.Empty;
            txtNumberOfRequestedDays.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            txtReturningDate.Text = string.Empty;
            txtNote.Text = string.Empty;
            txtBossComment.Text = string.Empty;
            txtBossConfirmationDate.Text = string.Empty;
        }

        //To check whether if Boss Decision
        private bool BossAllowed()
        {
            // Removes all whitespace from both sides and compares ordinally without case, so the
            // test matches exactly the text that the selection handler writes when column 8 is
            // "1".
            return String.Equals(System.Text.RegularExpressions.Regex.Replace(txtBossDecision.Text, @"\s", ""), System.Text.RegularExpressions.Regex.Replace("ተፈቅዷል", @"\s", ""), StringComparison.OrdinalIgnoreCase);
        }

        //Sets the cancel request Visibility
        private void RenderCanceRequest()
        {
            // Any decision other than the allowed text shows the cancel button and disables
            // confirm, so each leave can be either confirmed or cancelled but not both.
            if (!(BossAllowed()))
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

        //For the Annual leave to be confirmed by HR
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            var alController = new AnnualLeaveController();
            // Requires a selected leave; with none, Convert.ToInt32 on the empty selected value
            // throws before the controller is called.
            if (alController.AssureAnnualLeave(BossConfirmationData(), GetAgeIdByALId(Convert.ToInt32(lbxBossConfirmedAnnualLeaveList.SelectedValue))))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                // On success the list is reloaded from the controller and the details are hidden,
                // but txtAgelgayId keeps the employee id so the letter button shown next can still
                // use it.
                FillBossConfirmedAnnualLeaveConfirmationListBox();
                RenderBossConfirmedComponentsNon();
                btnGenerateConfirmationLetter.Visible = true;
            }
            else
            {
                RadNotification1.Text = "ይቅርታ ኂደቱ አልተረጋገጠም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Shows the boss-decided list panel and hides the waiting panel.
        /// </summary>
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();
        }

        /// <summary>
        /// Shows the waiting list panel and hides the boss-decided one.
        /// </summary>
        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        //for canceling the request of the selected Annual Leave
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            var alController = new AnnualLeaveController();
            // Sends the same dictionary that confirm uses; when the controller returns false the
            // page shows no message and keeps its state.
            if (alController.CancelAnnualLeaveRequest(BossConfirmationData()))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillBossConfirmedAnnualLeaveConfirmationListBox();
                RenderBossConfirmedComponentsNon();
                // The details are cleared after the list refill so the hidden boxes do not keep
                // the cancelled leave's values for the next selection.
                ClearComponents();
                btnCancelRequest.Visible = false;
            }
        }

        //For the selcetions in AgelgayName List box
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reads lbxBossConfirmedAnnualLeaveList despite this handler's name; an empty selected
            // value skips all loading.
            if(lbxBossConfirmedAnnualLeaveList.SelectedValue != "")
            {
                var alController = new AnnualLeaveController();
                // This overload returns the single leave row by id; its columns are 1 name, 2
                // requested days, 3 start date, 4 return date, 5 note, 6 boss confirmation date, 7
                // boss comment, 8 decision flag, 9 employee id.
                var agelgayConfirmed = alController.LoadBossConfirmedAnnualLeave(Convert.ToInt32(lbxBossConfirmedAnnualLeaveList.SelectedValue));

                if (agelgayConfirmed.Rows.Count > 0)
                {
                    var alInformationController = new AgelgayInformationController();

                    // Column 9 must be a numeric employee id, because it is converted before any
                    // empty check and gives the current balance of days.
                    int numberOfAvailableDays = alInformationController.GetAvailableDays(Convert.ToInt32(agelgayConfirmed.Rows[0].ItemArray[9].ToString()));

                    if (agelgayConfirmed.Rows[0].ItemArray[1].ToString() != "")
                        txtAgelgayName.Text = agelgayConfirmed.Rows[0].ItemArray[1].ToString();
                    else txtAgelgayName.Text = string.Empty;

                    txtCurrentAvailableDayes.Text = numberOfAvailableDays + "";

                    if (agelgayConfirmed.Rows[0].ItemArray[2].ToString() != "")
                        txtNumberOfRequestedDays.Text = agelgayConfirmed.Rows[0].ItemArray[2].ToString();
                    else txtNumberOfRequestedDays.Text = string.Empty;

                    // Stored dates are turned into Ethiopian text for display only, so the boxes
                    // no longer hold the original stored date format.
                    if (agelgayConfirmed.Rows[0].ItemArray[3].ToString() != "")
                        txtStartDate.Text = ChangeToEthiopian(agelgayConfirmed.Rows[0].ItemArray[3].ToString());
                    else txtStartDate.Text = string.Empty;

                    if (agelgayConfirmed.Rows[0].ItemArray[4].ToString() != "")
                        txtReturningDate.Text = ChangeToEthiopian(agelgayConfirmed.Rows[0].ItemArray[4].ToString());
                    else txtReturningDate.Text = string.Empty;

                    if (agelgayConfirmed.Rows[0].ItemArray[5].ToString() != "")
                        txtNote.Text = agelgayConfirmed.Rows[0].ItemArray[5].ToString();
                    else txtNote.Text = string.Empty;

                    if (agelgayConfirmed.Rows[0].ItemArray[6].ToString() != "")
                        txtBossConfirmationDate.Text = ChangeToEthiopian(agelgayConfirmed.Rows[0].ItemArray[6].ToString());
                    else txtBossConfirmationDate.Text = string.Empty;

                    if (agelgayConfirmed.Rows[0].ItemArray[7].ToString() != "")
                        txtBossComment.Text = agelgayConfirmed.Rows[0].ItemArray[7].ToString();
                    else txtBossComment.Text = string.Empty;

                    // Only the exact string "1" counts as allowed; every other value, including an
                    // empty one, shows the not-allowed text.
                    if (agelgayConfirmed.Rows[0].ItemArray[8].ToString() == "1")
                    {
                        txtBossDecision.Text = "ተፈቅዷል";
                    }
                    else
                    {
                        txtBossDecision.Text = "አልተፈቀደም";
                    }
                    // Keeping the employee id in a text box lets it survive postbacks, since
                    // btnGenerateConfirmationLetter_Click reads it later.
                    txtAgelgayId.Text = agelgayConfirmed.Rows[0].ItemArray[9].ToString();

                    // This must follow the decision text being set, because BossAllowed reads
                    // txtBossDecision to choose between cancel and confirm.
                    RenderCanceRequest();
                    RenderBossConfirmedComponents();
                    GateCurrentDate();
                }
            }            
        }

        protected void lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedAnualLeaveList.SelectedValue != "")
            {
                var alController = new AnnualLeaveController();
                // Here column 1 is the employee id, used both for the available days and for the
                // name, unlike the boss-decided row where column 1 is already a name.
                var agelgayUnConfirmed = alController.LoadAnnualLeaveForBoss(Convert.ToInt32(lbxBossUnconfirmedAnualLeaveList.SelectedValue));

                if (agelgayUnConfirmed.Rows.Count > 0)
                {
                    var alInformationController = new AgelgayInformationController();

                    // The available days lookup converts column 1 before its empty check below, so
                    // a row must carry a numeric employee id.
                    int numberOfAvailableDays = alInformationController.GetAvailableDays(Convert.ToInt32(agelgayUnConfirmed.Rows[0].ItemArray[1].ToString()));

                    if (agelgayUnConfirmed.Rows[0].ItemArray[1].ToString() != "")
                        txtAgelgayNameW.Text = GetFullNameById(Convert.ToInt32(agelgayUnConfirmed.Rows[0].ItemArray[1].ToString()));
                    else txtAgelgayNameW.Text = string.Empty;

                    txtCurrentAvalableNumberOfDaysW.Text = numberOfAvailableDays + "";

                    if (agelgayUnConfirmed.Rows[0].ItemArray[2].ToString() != "")
                        txtNumberOfRequestedDaysW.Text = agelgayUnConfirmed.Rows[0].ItemArray[2].ToString();
                    else txtNumberOfRequestedDaysW.Text = string.Empty;

                    if (agelgayUnConfirmed.Rows[0].ItemArray[3].ToString() != "")
                        txtStartingDateW.Text = ChangeToEthiopian(agelgayUnConfirmed.Rows[0].ItemArray[3].ToString());
                    else txtStartingDateW.Text = string.Empty;

                    if (agelgayUnConfirmed.Rows[0].ItemArray[4].ToString() != "")
                        txtReturningDateW.Text = ChangeToEthiopian(agelgayUnConfirmed.Rows[0].ItemArray[4].ToString());
                    else txtReturningDateW.Text = string.Empty;

                    if (agelgayUnConfirmed.Rows[0].ItemArray[5].ToString() != "")
                        txtNoteW.Text = agelgayUnConfirmed.Rows[0].ItemArray[5].ToString();
                    else txtNoteW.Text = string.Empty;
                    
                    // Only the waiting panel fields are shown; this panel has no action buttons,
                    // so it is read-only.
                    RenderBossUnConfirmedComponents();
                }
            }
        }

        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {

        }

        //For Annual Leave Letter Generation
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            var reportClass = new GenerateAnnualLeavetLetterDesigner();
            // Depends on txtAgelgayId from the last selection in the boss-decided list; an empty
            // box makes Convert.ToInt32 throw.
            reportClass.ReportParameters["employeeId"].Value = Convert.ToInt32(txtAgelgayId.Text);
            reportClass.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvAnnualLeaveLetter.Report = reportClass;
            rvAnnualLeaveLetter.Visible = true;
            // The viewer is shown inside the tooltip, and the button is hidden so that one
            // confirmation yields one letter until the next confirm shows it again.
            ttForReport.Show();
            btnGenerateConfirmationLetter.Visible = false;
        }
    }
}
