/*
 * Lets an HR user act on EdgetZiwuwur requests and view requests still waiting on a boss. On first
 * load, EdgetZiwuwurController fills two lists: the HR list (lbxHRUnconfirmedEdgetZiwuwuwrList)
 * and the waiting list (lbxBossUnconfirmedEdgetZiwuwuwrListBox). Each uses column 0 as the item
 * value and column 1 as its text. Picking an HR item reloads that request by id, copies its
 * columns into the detail text boxes and offers confirm or cancel according to the boss flag in
 * column 12. Confirm rereads the row, marks it confirmed, updates the employee's SiraZerf and
 * salary through AgelgayInformationController and then offers a Telerik letter; cancel withdraws
 * the request. The selected list value and Session["UserID"] are state shared by these handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationController;
using System.Text.RegularExpressions;
using ZENNORIA.Supporting_Tools;
using System.Data.SqlClient;
using Telerik.Reporting.Processing;
using ZENNORIA.RegistrationControllers;
using ZENNORIA.Certificates_and_Letters;
using Telerik.Reporting;


namespace ZENNORIA.Confirmations
{
    public partial class HREdgetZiwuwuwrConfirmation : BasePage
    {
        #region "Events"
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the controls keep their text, items and
            // visibility through view state, so later handlers depend on what this setup and
            // earlier handlers left behind.
            if (!IsPostBack)
            {
                // Starts with both panels, the request buttons and both detail sets hidden, so
                // nothing shows until a panel button or a list selection reveals it.
                RenderPanelNon();
                RenederRequestButtonsNon();
                RenderBossUnconfirmedComponentsNon();
                RenderHRUnconfirmedComponenetsNon();
                FilllHRUnconfirmedListBox();
                FillBossUnconfirmedEdgetZiwuwurListBox();
                // Requires Session["UserFullName"] to be set; a missing entry makes ToString throw
                // a NullReferenceException.
                txtHRConfirmationName.Text = Session["UserFullName"].ToString();
                rvEdgetZiwuwueLetter.Visible = false;
                // Today's UTC date in the server culture's short format, converted by
                // ChangeToEthiopian; GateCurrentDate repeats this on every HR selection.
                txtDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// Panel2 and Panel3 are shown one at a time: RenderPanel2 and RenderPanel3 each show one
        /// and hide the other, and this method hides both.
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


        private void GateCurrentDate()
        {
            txtDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
        }

        /// <summary>
        /// Empties the HR detail fields after a cancel; txtAgelgayId, txtNextSiraZerfId,
        /// txtHRConfirmationName, txtBossName and txtDate keep their text.
        /// </summary>
        private void ClearComponents()
        {
            txtAgelgayFullName.Text = string.Empty;
            txtChangeType.Text = string.Empty;
            txtCurrentSiraZerf.Text=string.Empty;
            txtNextSiraZerf.Text=string.Empty;
            txtReasonForChange.Text=string.Empty;
            txtCurrentSalary.Text=string.Empty;
            txtNewSalary.Text=string.Empty;
            txtNote.Text=string.Empty;
            txtStartingDate.Text =string.Empty;
            txtBossDecision.Text = string.Empty;
            txtBossComment.Text = string.Empty;
            txtBossConfirmationDate.Text = string.Empty;

        }
        /// <summary>
        /// Hides each label and text box of the HR detail view; RenderHRUnconfirmedComponenets
        /// shows the same set again, and the two are switched around first load, selection, confirm
        /// and cancel.
        /// </summary>
        private void RenderHRUnconfirmedComponenetsNon()
        {
            lblHRConfirmedName.Visible = false;
            txtHRConfirmationName.Visible = false;
            lblBossName.Visible = false;
            txtBossName.Visible = false;
            txtAgelgayFullName.Visible = false;
            lblAgelgayName.Visible=false;
            txtChangeType.Visible=false;
            lblChangeType.Visible=false;
            txtCurrentSiraZerf.Visible=false;
            lblCurrentSiraZerf.Visible=false;
            txtNextSiraZerf.Visible=false;
            lblNewSiraZerf.Visible=false;
            txtReasonForChange.Visible=false;
            lblChangeReason.Visible=false;
            txtCurrentSalary.Visible=false;
            lblCurrentSalary.Visible=false;
            txtNewSalary.Visible=false;
            lblNewSalary.Visible=false;
            txtNote.Visible=false;
            lblNote.Visible=false;
            txtStartingDate.Visible=false;
            lblStartingDate.Visible=false;
            txtBossDecision.Visible=false;
            lblBossDecition.Visible=false;
            txtBossComment.Visible=false;
            lblBossComment.Visible=false;
            txtBossConfirmationDate.Visible = false;
            lblBossDecisionDate.Visible=false;
            txtDate.Visible=false;
            lblDate.Visible=false;
            
        }
        private void RenderHRUnconfirmedComponenets()
        {
            lblHRConfirmedName.Visible =true;
            txtHRConfirmationName.Visible=true;
            lblBossName.Visible=true;
            txtBossName.Visible=true;
            txtAgelgayFullName.Visible = true;
            lblAgelgayName.Visible = true;
            txtChangeType.Visible = true;
            lblChangeType.Visible = true;
            txtCurrentSiraZerf.Visible = true;
            lblCurrentSiraZerf.Visible = true;
            txtNextSiraZerf.Visible = true;
            lblNewSiraZerf.Visible = true;
            txtReasonForChange.Visible = true;
            lblChangeReason.Visible = true;
            txtCurrentSalary.Visible = true;
            lblCurrentSalary.Visible = true;
            txtNewSalary.Visible = true;
            lblNewSalary.Visible = true;
            txtNote.Visible = true;
            lblNote.Visible = true;
            txtStartingDate.Visible = true;
            lblStartingDate.Visible = true;
            txtBossDecision.Visible = true;
            lblBossDecition.Visible = true;
            txtBossComment.Visible = true;
            lblBossComment.Visible = true;
            txtBossConfirmationDate.Visible = true;
            lblBossDecisionDate.Visible = true;
            txtDate.Visible = true;
            lblDate.Visible = true;
        }

        /// <summary>
        /// Hides the detail fields of the waiting view; RenderBossUnconfirmedComponents shows them
        /// once a waiting request is selected.
        /// </summary>
        private void RenderBossUnconfirmedComponentsNon()
        {
            txtCustomerNameW.Visible = false;
            lblAgelgayNameW.Visible=false;
            txtChangeTypeW.Visible=false;
            lblChangeTypeW.Visible=false;
            txtCurrentSalaryW.Visible=false;
            lblCurrentSalaryW.Visible=false;
            txtCUrrentSiraZerfW.Visible=false;
            lblCurrentSiraZerfW.Visible=false;
            lblChangereasonW.Visible=false;
            txtChanggeReasonW.Visible=false;
            txtNewSalaryW.Visible=false;
            lblNewSalaryW.Visible=false;
            txtChangeTypeW.Visible=false;
            lblChangeTypeW.Visible=false;
            txtNextSiraZerfW.Visible=false;
            lblNewSiraZerfW.Visible=false;
            txtCurrentSalaryW.Visible=false;
            lblCurrentSalaryW.Visible=false;
            txtNewSalaryW.Visible=false;
            lblNewSalary.Visible=false;
            txtNoteW.Visible=false;
            lblNoteW.Visible=false;
            txtStartDateW.Visible=false;
            lblStartingDateW.Visible=false;
        }

        private void RenderBossUnconfirmedComponents()
        {
            txtCustomerNameW.Visible = true;
            lblAgelgayNameW.Visible = true;
            txtChangeTypeW.Visible = true;
            lblChangeTypeW.Visible = true;
            txtCurrentSalaryW.Visible = true;
            lblCurrentSalaryW.Visible = true;
            txtCUrrentSiraZerfW.Visible = true;
            lblCurrentSiraZerfW.Visible = true;
            lblChangereasonW.Visible = true;
            txtChanggeReasonW.Visible = true;
            txtNextSiraZerfW.Visible = true;
            lblNewSiraZerfW.Visible = true;
            txtNewSalaryW.Visible = true;
            lblNewSalaryW.Visible = true;
            txtNoteW.Visible = true;
            lblNoteW.Visible = true;
            txtStartDateW.Visible = true;
            lblStartingDateW.Visible = true;
        }

        /// <summary>
        /// Rebuilds the HR list from LoadHRUnconfirmedEdgetZiwuwur(): column 0 becomes each item's
        /// value, later parsed with Convert.ToInt32 as the request id, and column 1 its text.
        /// </summary>
        private void FilllHRUnconfirmedListBox()
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dt = new DataTable();
            dt = edgetZiwuwurController.LoadHRUnconfirmedEdgetZiwuwur();

            // Clearing first keeps items from doubling when this runs again after a confirm or
            // cancel.
            lbxHRUnconfirmedEdgetZiwuwuwrList.Items.Clear(); ;

            // An empty table still makes the notification label visible, switched to red with a
            // different message, so the user can see the list has nothing in it.
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();
                    lbxHRUnconfirmedEdgetZiwuwuwrList.Items.Add(li);
                }
                lblUnconfirmedNotification.ForeColor = Color.Green;
                lblUnconfirmedNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblUnconfirmedNotification.Visible = true;
            }
            else
            {
                lblUnconfirmedNotification.ForeColor = Color.Red;
                lblUnconfirmedNotification.Text = "ለጊዜው ያልተረጋገጠ ዝውውር የለም";
                lblUnconfirmedNotification.Visible = true;
            }
        }

        /// <summary>
        /// Same pattern as FilllHRUnconfirmedListBox, for requests still waiting on a boss, with
        /// lblWaitingList as its status label; it runs only on first load.
        /// </summary>
        private void FillBossUnconfirmedEdgetZiwuwurListBox()
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dt = new DataTable();
            dt = edgetZiwuwurController.LoadBosseUnconfirmedEdgetZiwuwurList();

            lbxBossUnconfirmedEdgetZiwuwuwrListBox.Items.Clear(); ;

            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    ListItem li = new ListItem();
                    li.Value = dt.Rows[i].ItemArray[0].ToString();
                    li.Text = dt.Rows[i].ItemArray[1].ToString();

                    lbxBossUnconfirmedEdgetZiwuwuwrListBox.Items.Add(li);
                }
                lblWaitingList.ForeColor = Color.Green;
                lblWaitingList.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblWaitingList.Visible = true;
            }
            else
            {
                lblWaitingList.Text = "ለጊዜው የለም";
                lblWaitingList.ForeColor = Color.Red;
                lblWaitingList.Visible = true;
            }
        }

        #endregion
        #region "Date Converter"
        /// <summary>
        /// Returns empty for null or empty input; otherwise it parses the text with
        /// Convert.ToDateTime under the current culture, rewrites it as MM/dd/yyyy and hands that
        /// to DateConverter.ConvertToEthiopian2. Text that does not parse as a date throws
        /// FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";

            DateConverter converter = new DateConverter();
            // Callers pass either ToString("d") of a DateTime or a DataRow column's text; if the
            // column holds a DateTime, its text also carries a time part, which Convert.ToDateTime
            // accepts and this format then drops.
            string ISODateTimeString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return converter.ConvertToEthiopian2(ISODateTimeString);

        }

        private Dictionary<string, string> HRConfirmationData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            {

                data.Add("UserID", Session["UserID"].ToString());
                data.Add("HR_Confirmation_Date", txtDate.Text);
                data.Add("HR_Comment", txtBossComment.Text);
                data.Add("Boss_Decition", txtBossDecision.Text);
                data.Add("Id", lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue);

            };
            return data;

        }

        /// <summary>
        /// True only when txtBossDecision, with all whitespace removed, equals ignoring case the
        /// literal that lbxUnConfirmedTransactions_SelectedIndexChanged writes when column 12 is
        /// "1".
        /// </summary>
        bool BossAllowed()
        {
            return (string.Equals(Regex.Replace(txtBossDecision.Text, @"\s", ""),Regex.Replace("ተፈቅዷል", @"\s", ""),StringComparison.OrdinalIgnoreCase)); 
        }

        /// <summary>
        /// Turns the numeric id from the waiting row's column 1 into a display name through
        /// AgelgayInformationController.
        /// </summary>
        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController agelgayController = new AgelgayInformationController();
            return agelgayController.GetFullNameById(agelgayId);
        }

        #endregion
        #region "Button Clicks"
        /// <summary>
        /// Only switches the visible panel; the lists are not reloaded here and keep what first
        /// load and later confirm or cancel calls left in them.
        /// </summary>
        protected void btnConfmedTransactions_Click1(object sender, EventArgs e)
        {
            RenderPanel2();
        }

        protected void btnWaitingTransactions_Click(object sender, EventArgs e)
        {
            RenderPanel3();
        }

        private void RenederRequestButtons()
        {
            if (!BossAllowed())
            {
                btnCancelRequest.Visible = true;
                btnUnconfirnedConfirm.Visible = false;
                btnUnconfirnedClear.Visible = true;
            }
        }
        /// <summary>
        /// Hides all three request buttons; the HR selection handler later shows either confirm or
        /// cancel.
        /// </summary>
        private void RenederRequestButtonsNon()
        {
            btnCancelRequest.Visible = false;
            btnUnconfirnedConfirm.Visible = false;
            btnUnconfirnedClear.Visible = false;
        }
        private void RenderRequestButtons()
        {
            if (!BossAllowed())
            {
                btnCancelRequest.Visible = true;
                btnUnconfirnedConfirm.Visible = false;
                btnUnconfirnedClear.Visible = false;
            }
        }
        private int GetAgelgayId()
        {
            AgelgayInformationController ageController = new AgelgayInformationController();
            return ageController.GetIdByFullName(txtAgelgayFullName.Text);
        }

        /// <summary>
        /// Builds the key/value payload for AssureEdgetZiwuwuwr and CancelEdgetZiwuwuwrRequest:
        /// "Id" only when an HR item is selected, "UserID" always, and "HR_Confirmation_Date" as
        /// txtDate's text or a null value when that box is empty.
        /// </summary>
        private Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> data = new Dictionary<string, string>();
            {
                if (!string.IsNullOrEmpty(lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue))
                {
                    data.Add("Id", lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue);
                }
                // Session["UserID"] must hold a value; if it is null, ToString throws before the
                // controller is reached.
                data.Add("UserID", Session["UserID"].ToString());
                if (!string.IsNullOrEmpty(txtDate.Text))
                {
                    data.Add("HR_Confirmation_Date", txtDate.Text);
                }
                else
                    data.Add("HR_Confirmation_Date", null);
            };
            return data;

        }

        /// <summary>
        /// Withdraws the selected request through the controller; a false result leaves the page as
        /// it was, with no notification.
        /// </summary>
        protected void btnCancelRequest_Click(object sender, EventArgs e)
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            if (edgetZiwuwurController.CancelEdgetZiwuwuwrRequest(BossConfirmationData()))
            {
                RadNotification1.Text = "የዝውውር ሂደቱ ተቋርጧል";
                RadNotification1.ContentIcon = "Ok";
                RadNotification1.Show();
                FilllHRUnconfirmedListBox();
                // Showing the detail fields before ClearComponents empties them leaves the view
                // visible but blank, ready for the next selection from the rebuilt list.
                RenderHRUnconfirmedComponenets();
                ClearComponents();
            }
        }

        /// <summary>
        /// Works from a fresh database read of the selected request rather than the displayed
        /// txtBossDecision text, so column 12 decides whether confirmation may go ahead; with no
        /// selection or no matching row it shows the same message as a request the boss has not
        /// allowed.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            AgelglotZerfController agelglotZerfController = new AgelglotZerfController();
            DataRow request = LoadSelectedHRRequest();
            // Column 12 must be exactly the text "1"; any other value, including a DBNull that
            // prints as empty, falls to the outer else.
            if (request != null && request.ItemArray[12].ToString() == "1")
            {
                // The request is marked confirmed first, and the employee's grade and salary are
                // updated only if that succeeds. Column 13 is the employee id, 14 the new grade id
                // and 7 the new salary, empty when no salary is known (the staff member's salary is
                // then kept); a salary that does not parse stops the request before it is confirmed.
                decimal newSalary;
                // decimal.TryParse uses the current culture and allows thousands separators, so
                // under en-US "4,500.50" gives 4500.50m with salaryGiven true, while "" gives
                // false and is then accepted by the empty-text check.
                bool salaryGiven = decimal.TryParse(request.ItemArray[7].ToString(), out newSalary);
                // BossConfirmationData is built only when the salary check passes, because &&
                // stops at a false left side; a false from AssureEdgetZiwuwuwr also ends in the
                // else branch with the Deny icon.
                if ((salaryGiven || request.ItemArray[7].ToString() == "") && edgetZiwuwurController.AssureEdgetZiwuwuwr(BossConfirmationData()))
                {
                    // Convert.ToInt32 throws FormatException on empty text, so columns 13 and 14
                    // must hold integer text once the controller has confirmed the request.
                    SetSiraZerf(Convert.ToInt32(request.ItemArray[13].ToString()), Convert.ToInt32(request.ItemArray[14].ToString()), salaryGiven ? newSalary : (decimal?)null);
                    RadNotification1.Text = "የዝውውር ሂደቱ በትክክል ተረጋገጦ ተፈጸሟል";
                    RadNotification1.ContentIcon = "Ok";
                    RadNotification1.Show();
                    FilllHRUnconfirmedListBox();
                    // The detail fields are hidden but not cleared, so txtAgelgayId and
                    // txtAgelgayFullName still hold the values btnGenerateConfirmationLetter_Click
                    // reads.
                    RenderHRUnconfirmedComponenetsNon();
                    btnGenerateConfirmationLetter.Visible = true;
                    // Hiding btnConfmedTransactions leaves the letter button as the next action;
                    // no handler on this page makes it visible again.
                    btnConfmedTransactions.Visible = false;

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
        /// Returns null when nothing is selected or the id matches no row; otherwise it returns the
        /// first row of the id-filtered LoadHRUnconfirmedEdgetZiwuwur overload, whose columns the
        /// handlers read by position.
        /// </summary>
        private DataRow LoadSelectedHRRequest()
        {
            if (string.IsNullOrEmpty(lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue))
                return null;
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dt = edgetZiwuwurController.LoadHRUnconfirmedEdgetZiwuwur(Convert.ToInt32(lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue));
            return dt.Rows.Count > 0 ? dt.Rows[0] : null;
        }

        /// <summary>
        /// Hands the employee id, the new SiraZerf id and the optional salary to
        /// AgelgayInformationController.SetSiraZerfSalary; the salary is null when column 7 was
        /// empty.
        /// </summary>
        private void SetSiraZerf(int ageId, int siraZerf, decimal? nSalary)
        {

            AgelgayInformationController agelgayInformationController = new AgelgayInformationController();
            agelgayInformationController.SetSiraZerfSalary(ageId, siraZerf, nSalary);
        }
        #endregion
        #region "Filling of Components"

        
        /// <summary>
        /// Copies the selected row into the HR detail fields by position: 1 name, 2 type flag, 3
        /// and 4 current and next SiraZerf, 5 reason, 6 and 7 salaries, 8 note, 9 and 10 dates, 11
        /// comment, 12 boss flag, 13 employee id, 14 next SiraZerf id. Columns 1, 3 and 4 are shown
        /// as they are, unlike the waiting view, which looks them up.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            // SelectedValue is the id taken from column 0 when the list was filled;
            // Convert.ToInt32 throws if it is not integer text.
            DataTable dt = edgetZiwuwurController.LoadHRUnconfirmedEdgetZiwuwur(Convert.ToInt32(lbxHRUnconfirmedEdgetZiwuwuwrList.SelectedValue));

            if (dt.Rows.Count > 0)
            {
               
                AgelgayInformationController ageController = new AgelgayInformationController();
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtAgelgayFullName.Text = dt.Rows[0].ItemArray[1].ToString();
                else
                    txtAgelgayFullName.Text = string.Empty;
                txtAgelgayId.Text = dt.Rows[0].ItemArray[13].ToString();
                // Column 2 equal to "1" selects the first type label; every other value, including
                // empty, gets the second.
                if (dt.Rows[0].ItemArray[2].ToString() == "1")
                    txtChangeType.Text = "እድገት";
                else
                    txtChangeType.Text = "ዝውውር";
     
                AgelglotZerfController agelglotZerfController = new AgelglotZerfController();
                if (dt.Rows[0].ItemArray[3].ToString() != "")
                    txtCurrentSiraZerf.Text = dt.Rows[0].ItemArray[3].ToString();
                else
                    txtCurrentSiraZerf.Text = string.Empty;
                if (dt.Rows[0].ItemArray[14].ToString() != "")
                    txtNextSiraZerf.Text = dt.Rows[0].ItemArray[4].ToString();
                else
                    txtNextSiraZerf.Text = string.Empty;
                if (dt.Rows[0].ItemArray[1].ToString() != "")
                    txtNextSiraZerfId.Text = dt.Rows[0].ItemArray[14].ToString();
                else
                    txtNextSiraZerfId.Text = string.Empty;
                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtReasonForChange.Text = dt.Rows[0].ItemArray[5].ToString();
                else
                    txtReasonForChange.Text = string.Empty;
                if(dt.Rows[0].ItemArray[6].ToString() != "")
                    txtCurrentSalary.Text = dt.Rows[0].ItemArray[6].ToString();
                else
                    txtCurrentSalary.Text = string.Empty;
                if(dt.Rows[0].ItemArray[7].ToString() != "")
                    txtNewSalary.Text = dt.Rows[0].ItemArray[7].ToString();
                else
                    txtNewSalary.Text = string.Empty;
                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtNote.Text = dt.Rows[0].ItemArray[8].ToString();
                else
                    txtNote.Text = string.Empty;
                // Columns 9 and 10 go through ChangeToEthiopian, so each non-empty value must
                // parse as a date under the current culture.
                if(dt.Rows[0].ItemArray[9].ToString() != "")
                    txtStartingDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[9].ToString());
                else
                    txtStartingDate.Text = string.Empty;
                if(dt.Rows[0].ItemArray[10].ToString() != "")
                    txtBossConfirmationDate.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[10].ToString());
                else 
                    txtBossConfirmationDate.Text = string.Empty;
                if (dt.Rows[0].ItemArray[11].ToString() != "")
                    txtBossComment.Text = dt.Rows[0].ItemArray[11].ToString();
                else
                    txtBossComment.Text = string.Empty;
                // The boss flag also chooses the action offered: "1" shows confirm and hides
                // cancel, and anything else does the reverse. The decision text written here is
                // what BossAllowed compares against.
                if (dt.Rows[0].ItemArray[12].ToString() == "1")
                {
                    txtBossDecision.Text = "ተፈቅዷል";
                    btnUnconfirnedConfirm.Visible = true;
                    btnCancelRequest.Visible = false;
                }
                else
                {
                    txtBossDecision.Text = "አልተፈቀደም";
                    btnUnconfirnedConfirm.Visible = false;
                    btnCancelRequest.Visible = true;
                }
                RenderHRUnconfirmedComponenets();
                // Refreshes txtDate to the current UTC date, so the HR confirmation date sent
                // later reflects the moment of selection rather than of first load.
                GateCurrentDate();
            }
        }

        /// <summary>
        /// Fills the waiting view from LoadEdgetziwuwurForBoss. In this row, columns 1, 3 and 4
        /// hold numeric ids, which GetFullNameById and GetSiraZerfByValue turn into text.
        /// </summary>
        protected void lbxBossUnconfirmedEdgetZiwuwuwrListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            EdgetZiwuwurController edgetZiwuwurController = new EdgetZiwuwurController();
            DataTable dt = edgetZiwuwurController.LoadEdgetziwuwurForBoss(Convert.ToInt32(lbxBossUnconfirmedEdgetZiwuwuwrListBox.SelectedValue));
           
            if (dt.Rows.Count > 0)
            {
                // Empty text is tested first because Convert.ToInt32 throws on it; a DBNull value
                // becomes empty text through ToString.
                if(dt.Rows[0].ItemArray[1].ToString() != "")
                    txtCustomerNameW.Text = GetFullNameById(Convert.ToInt32(dt.Rows[0].ItemArray[1].ToString()));
                else
                    txtCustomerNameW.Text = string.Empty;
                if (dt.Rows[0].ItemArray[2].ToString() == "1")
                    txtChangeTypeW.Text = "እድገት";
                else
                    txtChangeTypeW.Text = "ዝውውር";
                AgelglotZerfController agelglotZerfController = new AgelglotZerfController();
                if(dt.Rows[0].ItemArray[3].ToString() != "")
                    txtCUrrentSiraZerfW.Text = agelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[0].ItemArray[3].ToString()));
                else
                    txtCUrrentSiraZerfW.Text = string.Empty;
                if(dt.Rows[0].ItemArray[4].ToString() != "")
                    txtNextSiraZerfW.Text = agelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[0].ItemArray[4].ToString()));
                else
                    txtNextSiraZerfW.Text = string.Empty;
                if (dt.Rows[0].ItemArray[5].ToString() != "")
                    txtChanggeReasonW.Text = dt.Rows[0].ItemArray[5].ToString();
                else
                    txtChanggeReasonW.Text = string.Empty;
                if (dt.Rows[0].ItemArray[6].ToString() != "")
                    txtCurrentSalaryW.Text = dt.Rows[0].ItemArray[6].ToString();
                else
                    txtCurrentSalaryW.Text = string.Empty;
                if(dt.Rows[0].ItemArray[7].ToString() != "")
                    txtNewSalaryW.Text = dt.Rows[0].ItemArray[7].ToString();
                else
                    txtNewSalaryW.Text = string.Empty;
                if (dt.Rows[0].ItemArray[8].ToString() != "")
                    txtNoteW.Text = dt.Rows[0].ItemArray[8].ToString();
                else
                    txtNoteW.Text = string.Empty;
                if (dt.Rows[0].ItemArray[9].ToString() != "")    
                    txtStartDateW.Text = ChangeToEthiopian(dt.Rows[0].ItemArray[9].ToString());
                else
                    txtStartDateW.Text = string.Empty;
                RenderBossUnconfirmedComponents();
            }
        }

        #endregion
        #region "confirmation Panel"

      

        protected void btnUnconfirnedClear_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Builds the Telerik letter from txtAgelgayId and txtAgelgayFullName left by the last HR
        /// selection, shows it in rvEdgetZiwuwueLetter and hides the button until the next
        /// successful confirm shows it again.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            GeneratEdgetZiwuwurLetterDesigner edgetZiwuwue = new GeneratEdgetZiwuwurLetterDesigner();
            // An empty txtAgelgayId makes Convert.ToInt32 throw, so this relies on a request
            // having been selected on an earlier postback.
            edgetZiwuwue.ReportParameters["employeeId"].Value = Convert.ToInt32(txtAgelgayId.Text);
            edgetZiwuwue.ReportParameters["employeeName"].Value = txtAgelgayFullName.Text;
            // The report date uses local time (DateTime.Now), while txtDate is built from UTC, so
            // near midnight the two can name different days.
            edgetZiwuwue.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvEdgetZiwuwueLetter.Report = edgetZiwuwue;
            rvEdgetZiwuwueLetter.Visible = true;
            ttForReport.Show();
            btnGenerateConfirmationLetter.Visible = false;
        }
    }
}
