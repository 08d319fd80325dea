/*
 * Shows the annual leave requests that still await a boss's decision, and lets the boss open one,
 * pick a decision and send it. On first load the page hides the detail controls, stamps today's
 * date and fills the list from the controller. Picking an entry loads that request's details and
 * shows the controls. Confirm checks the decision and comment, then sends a dictionary built from
 * session values and control text. On success the list is reloaded and the details are hidden
 * again, so the next request starts from an empty form.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data;
using ZENNORIA.RegistrationControllers;
using ZENNORIA.Supporting_Tools;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.AllocationControllers;
using System.Drawing;
namespace ZENNORIA.Confirmations
{
    public partial class BossAnnualLeaveConfirmation : ZENNORIA.Administrator.BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request; on postbacks the list, the date and the control
            // visibility come from view state, so the boss's selection is kept.
            if (!IsPostBack)
            {
                // Detail controls stay hidden until an entry is picked from the list.
                RenderBossUnconfirmedComponentsNon();
                GateCurrentDate();
                FillAnnualLeaveConfirmationListBox();
                // Reads the name from session, so the session must already hold "UserFullName"
                // when this page is opened.
                txtBossName.Text = Session["UserFullName"].ToString();
                txtBossConfirmationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d")); 
            }//end of if
        }//end of page load method
        /// <summary>
        /// Hides every detail, comment and button control. It is used on first load and after a
        /// successful send.
        /// </summary>
        void RenderBossUnconfirmedComponentsNon()
        {
            lblBossName.Visible = false;
            txtBossName.Visible = false;

            txtAgelgayName.Visible = false;
            lblAgelgayName.Visible = false;
            lblNumberOfAvaliableDays.Visible = false;
            txtCurrentAvailableDayes.Visible = false;
            lblNumberOfRequesedDays.Visible = false;
            txtNumberOfRequestedDays.Visible = false;
            lblStartingDays.Visible = false;
            txtStartDate.Visible = false;
            lblReturningDate.Visible = false;
            txtReturningDate.Visible = false;
            lblNote.Visible = false;
            txtNote.Visible = false;
            lblBossComment.Visible = false;
            txtBossComment.Visible = false;
            lblBossConfirmationDate.Visible = false;
            txtBossConfirmationDate.Visible = false;
            btnConfirm.Visible = false;
            btnClear.Visible = false;
            image4.Visible = false;
            rbxConfirmationType.Visible = false; 
        }
        /// <summary>
        /// Mirror of the method above. It is called only once a selected request's row has been
        /// loaded.
        /// </summary>
        void RenderBossUnconfirmedComponents()
        {
            lblBossName.Visible = true;
            txtBossName.Visible = true;

            txtAgelgayName.Visible = true;
            lblAgelgayName.Visible = true;
            lblNumberOfAvaliableDays.Visible = true;
            txtCurrentAvailableDayes.Visible = true;
            lblNumberOfRequesedDays.Visible = true;
            txtNumberOfRequestedDays.Visible = true;
            lblStartingDays.Visible = true;
            txtStartDate.Visible = true;
            lblReturningDate.Visible = true;
            txtReturningDate.Visible = true;
            lblNote.Visible = true;
            txtNote.Visible = true;
            lblBossComment.Visible = true;
            txtBossComment.Visible = true;
            lblBossConfirmationDate.Visible = true;
            txtBossConfirmationDate.Visible = true;
            btnConfirm.Visible = true;
            btnClear.Visible = true;
            image4.Visible = true;
            rbxConfirmationType.Visible = true;
        }
        /// <summary>
        /// Rebuilds the pending list from scratch, so calling it after a send drops the request
        /// that was just decided.
        /// </summary>
        private void FillAnnualLeaveConfirmationListBox()
        {
            AnnualLeaveController alCont = new AnnualLeaveController();
            System.Data.DataTable dtbl = alCont.LoadBossUnconfirmedAnnualLeaveForBoss();
            lbxBossUnconfirmedAnnualLeaveList.Items.Clear();
            if (dtbl.Rows.Count > 0)
            {
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    ListItem list = new ListItem();
                    // The first column is the request id. It is later read back through
                    // SelectedValue to load and send this request.
                    list.Value = dtbl.Rows[i].ItemArray[0].ToString();
                    // Shown text is the employee's full name, looked up from the id in the second
                    // column, plus a space and the third column's value.
                    list.Text = GetFullNameById(Convert.ToInt32(dtbl.Rows[i].ItemArray[1].ToString())) + " " + dtbl.Rows[i].ItemArray[2].ToString(); 
                    lbxBossUnconfirmedAnnualLeaveList.Items.Add(list);
                }
                lblNotification.Text = "ወደ ሚቀጥለው ሂደት ለመሄድ ከዝርዝሩ ይመረጡ";
                lblNotification.ForeColor = Color.Green;
                lblNotification.Visible = true;
            }
            else
            {
                // With no pending rows the notice turns red, and the comment and date boxes are
                // disabled.
                lblNotification.Text = "ለጊዜው ያልተረጋገጠ የለም";
                lblNotification.ForeColor = Color.Red;
                lblNotification.Visible = true;
                txtBossComment.Enabled = false;
                txtBossConfirmationDate.Enabled = false;
            }//end of else
        }
        /// <summary>
        /// Returns an empty string for null or empty input, so blank database values show as empty
        /// boxes.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter dc = new DateConverter();
                // The input is parsed with the server's culture rules and rewritten as MM/dd/yyyy
                // before the converter gets it. Text that cannot be parsed as a date throws here.
                string dateInEFormat = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                string d = dc.ConvertToEthiopian2(dateInEFormat);
                return d;
            }
            else { return ""; }
        }
        void GateCurrentDate()
        {
            txtBossConfirmationDate.Text = ChangeToEthiopian(System.DateTime.UtcNow.ToString("d"));
        }
        /// <summary>
        /// Builds the key/value set the controller sends. Keys must match what
        /// SendBossAnnuaLeaveConfirmationData reads, and "Id" is empty if nothing is selected.
        /// </summary>
        Dictionary<string, string> BossConfirmationData()
        {
            Dictionary<string, string> BossAnnualLeaveConfirmationData = new Dictionary<string, string>();
            // The deciding user is taken from session, not from the name box on the page.
            BossAnnualLeaveConfirmationData.Add("UserID", Session["UserID"].ToString());
            BossAnnualLeaveConfirmationData.Add("Id", lbxBossUnconfirmedAnnualLeaveList.SelectedValue);
            BossAnnualLeaveConfirmationData.Add("Boss_Comment", txtBossComment.Text);
            BossAnnualLeaveConfirmationData.Add("Confirmation_Type", rbxConfirmationType.SelectedValue);
            // The date sent is whatever text the date box holds, which is the Ethiopian-format
            // date filled on first load and again on Clear.
            BossAnnualLeaveConfirmationData.Add("Confirmation_Date", txtBossConfirmationDate.Text);
            return BossAnnualLeaveConfirmationData;
        }
        /// <summary>
        /// Empties only the request detail boxes. The list selection and the chosen decision type
        /// are left as they are.
        /// </summary>
        void ClearComponents()
        {
            txtAgelgayName.Text = string.Empty;
            txtCurrentAvailableDayes.Text = string.Empty;
            txtNumberOfRequestedDays.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            txtReturningDate.Text = string.Empty;
            txtNote.Text = string.Empty;
            txtBossComment.Text = string.Empty;
            // Clearing resets the confirmation date to the current date, so a decision sent
            // after Clear still carries a date.
            GateCurrentDate();
            btnConfirm.Visible = true;
            btnClear.Visible = true;
        }
        /// <summary>
        /// Thin wrapper so the list builder and the detail loader use the same name lookup.
        /// </summary>
        protected string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController agelgayController = new AgelgayInformationController();
            return agelgayController.GetFullNameById(agelgayId);
        }
        /// <summary>
        /// Loads the single request behind the selected entry and fills the read-only detail boxes
        /// in column order: employee id, requested days, start date, return date, note.
        /// </summary>
        protected void lbxUnConfirmedTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbxBossUnconfirmedAnnualLeaveList.SelectedValue != "")
            {
                AnnualLeaveController alCont = new AnnualLeaveController();
                // The selected value is the request id stored when the list was filled.
                System.Data.DataTable dTable = alCont.LoadAnnualLeaveForBoss(Convert.ToInt32(lbxBossUnconfirmedAnnualLeaveList.SelectedValue));
                if(dTable.Rows.Count>0){
                    AgelgayInformationController agCont = new AgelgayInformationController();
                    // Available days come from the employee record, not from the leave request
                    // row.
                    int availableDays = Convert.ToInt32(agCont.GetAvailableDays(Convert.ToInt32(dTable.Rows[0].ItemArray[1].ToString())));
                if(dTable.Rows[0].ItemArray[1].ToString()!="")
                    txtAgelgayName.Text = GetFullNameById(Convert.ToInt32(dTable.Rows[0].ItemArray[1].ToString()));
                else
                    txtAgelgayName.Text = string.Empty;
                txtCurrentAvailableDayes.Text = availableDays + ""; 
                if(dTable.Rows[0].ItemArray[2].ToString()!="")
                    txtNumberOfRequestedDays.Text = dTable.Rows[0].ItemArray[2].ToString();
                else
                    txtNumberOfRequestedDays.Text = string.Empty;
                // Start and return dates are stored in Gregorian form and converted for display.
                // An empty cell stays empty instead of being converted.
                if(dTable.Rows[0].ItemArray[3].ToString()!="")
                    txtStartDate.Text = ChangeToEthiopian(dTable.Rows[0].ItemArray[3].ToString());
                else
                    txtStartDate.Text = string.Empty;
                if(dTable.Rows[0].ItemArray[4].ToString()!="")
                    txtReturningDate.Text = ChangeToEthiopian(dTable.Rows[0].ItemArray[4].ToString()); 
                else
                    txtReturningDate.Text = string.Empty;
                if(dTable.Rows[0].ItemArray[5].ToString()!="")
                    txtNote.Text = dTable.Rows[0].ItemArray[5].ToString(); 
                else
                    txtNote.Text = string.Empty;
                // Controls are revealed only when a row was found. If there is no row, the page
                // keeps its previous visibility.
                RenderBossUnconfirmedComponents();
            }//end of if
            }
        }
        /// <summary>
        /// Two checks come before any send: a decision type must be chosen, and every decision
        /// other than value 1 needs a comment.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            
            if (rbxConfirmationType.SelectedValue != "")
            {
                // Example: value "1" with an empty comment is sent; value "2" with an empty
                // comment goes to the else branch and shows the comment prompt.
                if (Convert.ToInt32(rbxConfirmationType.SelectedValue) == 1 || txtBossComment.Text != "")
                {
                    AnnualLeaveController alContrller = new AnnualLeaveController();
                    // The controller reports success as a bool; on false the form is left filled
                    // so the boss can try again.
                    bool result = alContrller.SendBossAnnuaLeaveConfirmationData(BossConfirmationData());
                    if (result)
                    {
                        RadNotification1.Text = "መልእክቱ በትክክል ተልኳል  ";
                        RadNotification1.ContentIcon = "Ok";
                        RadNotification1.Show();
                        // Refreshing the list first, then hiding the details, leaves the page with
                        // no request open.
                        FillAnnualLeaveConfirmationListBox();
                        RenderBossUnconfirmedComponentsNon();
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
        /// <summary>
        /// Only clears the boxes; nothing is sent or reloaded from the database.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
    }
}
