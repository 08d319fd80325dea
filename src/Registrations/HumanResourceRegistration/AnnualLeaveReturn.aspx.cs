/*
 * Runs a screen for recording members' return from annual leave, built from two panels;
 * RenderPanel2 and RenderPanel3 each show one panel and hide the other. Panel2 lists open leave
 * records. Picking one loads its details by column position and stamps today's date, converted by
 * ChangeToEthiopian. Confirming passes that date and the member id to
 * AnnualLeaveController.AssureReturn and then refreshes the list. Panel3 lists records whose
 * returning deadline has passed and shows the same details plus a phone number. Each call into
 * AnnualLeaveController uses a new instance and reads DataTable columns by index, so the column
 * order of its queries is a contract for every reader here.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Drawing;
using ZENNORIA.AllocationControllers;
using System.Data;

namespace ZENNORIA.Registrations.HumanResourceRegistration
{
    public partial class AnnualLeaveReturn : ZENNORIA.Administrator.BasePage
    {
        #region ==================Page Events/Pages Entrance==============
        /// <summary>
        /// Setup runs only on the first request. On postbacks, the list items and control
        /// visibility set here come back through view state, so handlers see the state left by the
        /// previous request. Panel2 is shown with both detail groups hidden, so the user starts
        /// from the on-leave list with nothing selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                RenderPanel2();
                RenderUnReturnedComponentsNon();
                RenderDeadLinePassedComponentsNon();
                FillUnReturnedListBox();
                FillDeaLnePassedListBox();
            }
        }
        #endregion
        #region "========Methods=============
        /// <summary>
        /// Fills the returning-date box with today's UTC date. The date is round-tripped through
        /// the current culture's short date format and then converted by ChangeToEthiopian. It is
        /// called when a record is selected, so btnConfirm_Click sends the date of selection, not
        /// the date of the click.
        /// </summary>
        private void GateCurrentDate()
        {
            txtCurrentReturningDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }
        #region =====Rendering/Disable Enable panel component=====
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
        /// Hides every label, box, button and image of the Panel2 detail group so only the list
        /// remains. It is used on first load, after a successful confirm and on close, so a
        /// confirmed record's details do not stay beside the refreshed list.
        /// </summary>
        private void RenderUnReturnedComponentsNon()
        {
            txtAgelgayName.Visible = false;
            lblAgelgayName.Visible = false;
            lblNumberOfRequestdDaysW0.Visible = false;
            txtNumberOfRequestedDays.Visible = false;
            lblLeavingDate.Visible = false;
            txtLeavingDate.Visible = false;
            lblLeavingDate.Visible = false;
            lblReturningDate.Visible = false;
            txtReturnigDate.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = false;
            lblBossComment.Visible = false;
            txtBossComment.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            lblBossDecison.Visible = false;
            txtBossDecision.Visible = false;
            lblRetrnedDate.Visible = false;
            txtCurrentReturningDate.Visible = false;
            image4.Visible = false;

            txtAnnualLeaveCcnfirmationDate.Visible = false;
            lblAnnualLeaveConfirmationDate.Visible = false;

            btnUnconfirnedConfirm.Visible = false;
            btnClose.Visible = false;
            image4.Visible = false;

        }
        /// <summary>
        /// Mirror of RenderUnReturnedComponentsNon. A control added to the detail group has to be
        /// added to both methods, or it stays in the wrong state after select or close.
        /// </summary>
        private void RenderUnReturnedComponents()
        {
            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;
            lblNumberOfRequestdDaysW0.Visible = true;
            txtNumberOfRequestedDays.Visible = true;
            lblLeavingDate.Visible = true;
            txtLeavingDate.Visible = true;
            lblReturningDate.Visible = true;
            txtReturnigDate.Visible = true;
            lblNote.Visible = true;
            txtNote.Visible = true;
            lblBossComment.Visible = true;
            txtBossComment.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            lblBossDecison.Visible = true;
            txtBossDecision.Visible = true;
            lblRetrnedDate.Visible = true;
            txtCurrentReturningDate.Visible = true;
            image4.Visible = true;

            txtAnnualLeaveCcnfirmationDate.Visible = true;
            lblAnnualLeaveConfirmationDate.Visible = true;

            btnUnconfirnedConfirm.Visible = true;
            btnClose.Visible = true;
            image4.Visible = true;
        }
        /// <summary>
        /// Hides the Panel3 detail group on first load and when btnCloseW closes it. Most of its
        /// controls carry a W suffix that keeps them apart from the Panel2 group.
        /// </summary>
        private void RenderDeadLinePassedComponentsNon()
        {
            blPhoneNumber.Visible = false;
            txtPhoneNumber.Visible = false;
            txtAgelgayNameW.Visible = false;
            lblAgelgayNameW.Visible = false;
            lblNumberOfRequestdDays.Visible = false;
            txtNumberOfRequestedDaysW.Visible = false;
            lblLeavingDateW.Visible = false;
            txtLeavingDateW.Visible = false;
            lblReturningDateW.Visible = false;
            txtReturnigDateW.Visible = false;
            lblHRNoteW.Visible = false;
            txtHRNoteW.Visible = false;
            lblBossCommentW.Visible = false;
            txtBossCommentW.Visible = false;
            lblBossConfirmationDateW.Visible = false;
            txtBossConfirmationDateW.Visible = false;
            lblBossDecisonW.Visible = false;
            txtBossDecisionW.Visible = false;
            lblYasaleftYeqenBizat.Visible = false;
            txtYasalefutYeqenBizat.Visible = false;
        }
        /// <summary>
        /// Shows the Panel3 detail group once
        /// lbxAnualLeaveReturningDeadLinaPassedList_SelectedIndexChanged has filled its boxes.
        /// </summary>
        private void RenderDeadLinePassedComponents()
        {
            blPhoneNumber.Visible = true;
            txtPhoneNumber.Visible = true;
            txtAgelgayNameW.Visible = true;
            lblAgelgayNameW.Visible = true;
            lblNumberOfRequestdDays.Visible = true;
            txtNumberOfRequestedDaysW.Visible = true;
            lblLeavingDateW.Visible = true;
            txtLeavingDateW.Visible = true;
            lblReturningDateW.Visible = true;
            txtReturnigDateW.Visible = true;
            lblHRNoteW.Visible = true;
            txtHRNoteW.Visible = true;
            lblBossCommentW.Visible = true;
            txtBossCommentW.Visible = true;
            lblBossConfirmationDateW.Visible = true;
            txtBossConfirmationDateW.Visible = true;
            lblBossDecisonW.Visible = true;
            txtBossDecisionW.Visible = true;
            lblYasaleftYeqenBizat.Visible = true;
            txtYasalefutYeqenBizat.Visible = false;
        }
        #endregion
        #region======= Fill ListBox==========
        /// <summary>
        /// Looks up a member's full name by numeric id through AgelgayInformationController.
        /// FillUnReturnedListBox calls it once per row, so a list of n records makes n separate
        /// lookups.
        /// </summary>
        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController agelgaliCntrl = new AgelgayInformationController();

            return agelgaliCntrl.GetFullNameById(agelgayId);
        }
        /// <summary>
        /// Rebuilds lbxOnAnnualLeaveList from LoadOnAnnualLeaveList. Column 0 becomes the item
        /// value, which is the id later passed back to AnnualLeaveController. The text is the full
        /// name looked up from column 1, followed by column 2; a row (7, 12, 15) gives value "7"
        /// and text "&lt;name of 12&gt; 15". Clearing comes first so that refills after a confirm
        /// do not duplicate items. With no rows the list stays empty and a red message shows
        /// instead of the green prompt.
        /// </summary>
        private void FillUnReturnedListBox()
        {
            AnnualLeaveController annLCntrl = new AnnualLeaveController();
            DataTable table = annLCntrl.LoadOnAnnualLeaveList();
            lbxOnAnnualLeaveList.Items.Clear();
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = table.Rows[i].ItemArray[0].ToString();
                    // Column 1 must hold an integer id, because Convert.ToInt32 throws on an empty
                    // or non-numeric value.
                    item.Text = GetFullNameById(Convert.ToInt32(table.Rows[i].ItemArray[1].ToString())) + " " + table.Rows[i].ItemArray[2].ToString();
                    lbxOnAnnualLeaveList.Items.Add(item);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.Visible = true;
                lblNotification.ForeColor = Color.Green;
            }
            else
            {
                lblNotification.Text = "ለጊዜው እረፍት ላይ ያለ አባል የለም!";
                lblNotification.Visible = true;
                lblNotification.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// Follows the same pattern for the deadline-passed list, except that column 1 is used as
        /// text directly rather than looked up by id. The two queries therefore differ in what
        /// column 1 holds.
        /// </summary>
        private void FillDeaLnePassedListBox()
        {
            AnnualLeaveController annLCntrl = new AnnualLeaveController();
            DataTable table = annLCntrl.LoadDeadLinePassedList();
            lbxAnualLeaveReturningDeadLinaPassedList.Items.Clear();
            if (table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    ListItem item = new ListItem();
                    item.Value = table.Rows[i].ItemArray[0].ToString();
                    item.Text = table.Rows[i].ItemArray[1].ToString() + " " + table.Rows[i].ItemArray[2].ToString();
                    lbxAnualLeaveReturningDeadLinaPassedList.Items.Add(item);
                }
                lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitingList.Visible = true;
                lblWaitingList.ForeColor = Color.Green;
            }
            else
            {
                lblWaitingList.Text = "የእረፍት ጊዜየቸው የተጠናቀቀ አባል የለም!";
                lblWaitingList.Visible = true;
                lblWaitingList.ForeColor = Color.Red;
                // With no deadline-passed records, the boss comment and confirmation-date boxes of
                // Panel2 are disabled as well.
                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;
            }
        }
        #endregion
        #region=======Date convertors==========
        /// <summary>
        /// Parses the input with the current culture, reformats it as MM/dd/yyyy and hands it to
        /// DateConverter.ConvertToEthiopian2. Null or empty input returns an empty string. An
        /// unparsable string makes Convert.ToDateTime throw a FormatException, which is not caught
        /// here.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                ZENNORIA.Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
                string d = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                string formattedDate = dc.ConvertToEthiopian2(d);
                return formattedDate;
            }
            else
            {
                return "";
            }
        }
        #endregion
        #endregion
        #region========= Events Like Button Click==========
        /// <summary>
        /// Confirms the return of the record selected in lbxOnAnnualLeaveList. The selected value
        /// is the record id, the date is what GateCurrentDate put into txtCurrentReturningDate at
        /// selection time, and GetID fetches that record's member id again. A selection is
        /// required, since Convert.ToInt32 throws on an empty SelectedValue. On success the list is
        /// rebuilt and the details hidden; on failure the details stay on screen.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            AnnualLeaveController annLCntrl = new AnnualLeaveController();
            if (annLCntrl.AssureReturn(Convert.ToInt32(lbxOnAnnualLeaveList.SelectedValue), txtCurrentReturningDate.Text,GetID(Convert.ToInt32(lbxOnAnnualLeaveList.SelectedValue))))
            {
                RadNotification1.Text = "በትክክል ተረጋገጦ ተፈጸሟል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FillUnReturnedListBox();
                RenderUnReturnedComponentsNon();
            }
            else
            {
                RadNotification1.Text = "ይቅርታ  አልተረጋገጠም";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }
        }
        /// <summary>
        /// Closes only the Panel2 detail group; the list and its selection remain.
        /// </summary>
        protected void btnClose_Click(object sender, EventArgs e)
        {
            RenderUnReturnedComponentsNon();
        }
        /// <summary>
        /// Closes Panel3's detail group and switches back to Panel2, whose detail group keeps
        /// whatever visibility it had before.
        /// </summary>
        protected void btnCloseW_Click(object sender, EventArgs e)
        {
            RenderDeadLinePassedComponentsNon();
            RenderPanel2();
        }
        #endregion
        #region ===========Event Like Listbox Selectedd  Index Changed==========
        /// <summary>
        /// Returns the member id from column 1 by re-running LoadOnAnnualLeaveList(id). It reads
        /// row 0 without checking the count, so the record must still exist when this is called.
        /// </summary>
        protected int GetID(int id)
        {
            AnnualLeaveController annLCntrl = new AnnualLeaveController();
            DataTable table = annLCntrl.LoadOnAnnualLeaveList(id);

            return Convert.ToInt32(table.Rows[0].ItemArray[1].ToString());
        }
        #region=====List Box Seletection event====
        /// <summary>
        /// Loads the selected on-leave record into the Panel2 detail boxes. Column 1 holds the
        /// member id (shown as a full name), 2 the requested days, 3 the note, 4 the leaving date,
        /// 5 the returning date, 6 the boss decision flag, 7 the boss confirmation date, 8 the boss
        /// comment and 9 the leave confirmation date. Date columns go through ChangeToEthiopian. An
        /// empty column blanks its box, so values from a previously selected record are not left
        /// behind. If no row comes back, nothing changes.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxOnAnnualLeaveList.SelectedValue != "")
            {
                AnnualLeaveController annLCntrl = new AnnualLeaveController();
                DataTable table = annLCntrl.LoadOnAnnualLeaveList(Convert.ToInt32(lbxOnAnnualLeaveList.SelectedValue));
                
                if (table.Rows.Count > 0)
                {
                    if (table.Rows[0].ItemArray[1].ToString() != "") txtAgelgayName.Text = GetFullNameById(Convert.ToInt32(table.Rows[0].ItemArray[1].ToString()));
                    else txtAgelgayName.Text = string.Empty;

                    if (table.Rows[0].ItemArray[2].ToString() != "") txtNumberOfRequestedDays.Text = table.Rows[0].ItemArray[2].ToString();
                    else txtNumberOfRequestedDays.Text = string.Empty;

                    if (table.Rows[0].ItemArray[3].ToString() != "") txtNote.Text = table.Rows[0].ItemArray[3].ToString();
                    else txtNote.Text = string.Empty;

                    if (table.Rows[0].ItemArray[4].ToString() != "") txtLeavingDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[4].ToString());
                    else txtLeavingDate.Text = string.Empty;

                    if (table.Rows[0].ItemArray[5].ToString() != "") txtReturnigDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[5].ToString());
                    else txtReturnigDate.Text = string.Empty;

                    // Only the exact text "1" counts as approved; any other value, including an
                    // empty one, shows the not-approved text.
                    if (table.Rows[0].ItemArray[6].ToString() == "1")
                    {
                        txtBossDecision.Text = "ተፈቅዷል";
                    }
                    else
                    {
                        txtBossDecision.Text = "አልተፈቀደም";
                    }

                    if (table.Rows[0].ItemArray[7].ToString() != "") txtBossConfirmationDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[7].ToString());
                    else txtBossConfirmationDate.Text = string.Empty;

                    if (table.Rows[0].ItemArray[8].ToString() != "") txtBossComment.Text = table.Rows[0].ItemArray[8].ToString();
                    else txtBossComment.Text = string.Empty;

                    if (table.Rows[0].ItemArray[9].ToString() != "") txtAnnualLeaveCcnfirmationDate.Text = ChangeToEthiopian(table.Rows[0].ItemArray[9].ToString());
                    else txtAnnualLeaveCcnfirmationDate.Text = string.Empty;

                    // The details are shown and today's date stamped only after every box has been
                    // filled.
                    RenderUnReturnedComponents();
                    GateCurrentDate();
                }
            }
        }

        protected void lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches to Panel3, whose list was filled on first load and is not reloaded here.
        /// </summary>
        protected void btnGotDeadLineAnnualLeaves_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        /// <summary>
        /// Loads the selected deadline-passed record into Panel3. Columns 2 to 8 are read at the
        /// same positions as the on-leave query. Column 1 here holds the name itself and column 10
        /// the phone number. When no row comes back, a notification carrying the selected id is
        /// shown and the detail group stays as it was.
        /// </summary>
        protected void lbxAnualLeaveReturningDeadLinaPassedList_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxAnualLeaveReturningDeadLinaPassedList.SelectedValue != "")
            {
                AnnualLeaveController annLCntrl = new AnnualLeaveController();
                DataTable table = annLCntrl.LoadDeadLinePassedList(Convert.ToInt32(lbxAnualLeaveReturningDeadLinaPassedList.SelectedValue));
                #region ==========For labeled Label=========
                if (table.Rows.Count > 0)
                {
                    if (table.Rows[0].ItemArray[1].ToString() != "") txtAgelgayNameW.Text = table.Rows[0].ItemArray[1].ToString();
                    else txtAgelgayNameW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[2].ToString() != "") txtNumberOfRequestedDaysW.Text = table.Rows[0].ItemArray[2].ToString();
                    else txtNumberOfRequestedDaysW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[3].ToString() != "") txtHRNoteW.Text = table.Rows[0].ItemArray[3].ToString();
                    else txtHRNoteW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[4].ToString() != "") txtLeavingDateW.Text = ChangeToEthiopian(table.Rows[0].ItemArray[4].ToString());
                    else txtLeavingDateW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[5].ToString() != "") txtReturnigDateW.Text = ChangeToEthiopian(table.Rows[0].ItemArray[5].ToString());
                    else txtReturnigDateW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[10].ToString() != "") txtPhoneNumber.Text = table.Rows[0].ItemArray[10].ToString();
                    else txtPhoneNumber.Text = string.Empty;

                    // Same rule as the Panel2 decision: only "1" shows the approved text.
                    if (table.Rows[0].ItemArray[6].ToString() == "1")
                    {
                        txtBossDecisionW.Text = "ተፈቅዷል";
                    }
                    else
                    {
                        txtBossDecisionW.Text = "አልተፈቀደም";
                    }

                    if (table.Rows[0].ItemArray[7].ToString() != "") txtBossConfirmationDateW.Text = ChangeToEthiopian(table.Rows[0].ItemArray[7].ToString());
                    else txtBossConfirmationDateW.Text = string.Empty;

                    if (table.Rows[0].ItemArray[8].ToString() != "") txtBossCommentW.Text = table.Rows[0].ItemArray[8].ToString();
                    else txtBossCommentW.Text = string.Empty;

                    txtBossCommentW.Text = table.Rows[0].ItemArray[8].ToString();

                    RenderDeadLinePassedComponents();
                }
                else
                {
                    RadNotification1.Text = "Not working, with ID= " + lbxAnualLeaveReturningDeadLinaPassedList.SelectedValue;
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
                #endregion
            }
        }
        #endregion
        #endregion
    }
}
