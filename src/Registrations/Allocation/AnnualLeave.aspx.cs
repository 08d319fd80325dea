/*
 * Records annual leave against entries chosen in the cbxAgelgaySim combo and lists the saved
 * records. The first request sets new-record button states and fills the combo and the list box.
 * Save and Update both run the same checks in order: the fields are filled, the day span matches
 * the typed count, and the requested days do not exceed the available days. Only then do they hand
 * LeaveData and the computed day count to AnnualLeaveController. Choosing a listed record loads it
 * into the form and switches to edit mode. The letter button then builds a Telerik report for that
 * record, but only when the controller confirms it.
 */
using ZENNORIA.AllocationControllers;
using System;
using System.Collections.Generic;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Certificates_and_Letters;
using Telerik.Web.UI;
using System.Data;
using Telerik.Reporting;
using ZENNORIA.Administrator;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Registrations.Allocation
{
    public partial class AnnualLeave : BasePage
    {
        #region Page_Load
        /// <summary>
        /// Setup runs only on the first request, because LoadActiveAgelgayInformation appends to
        /// the combo without clearing it.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            if (!IsPostBack)
            {
                RenderSave();
                LoadActiveAgelgayInformation();
                FillAnnualLeaveListBox();
                // The report viewer stays hidden until a letter is generated for a confirmed
                // record.
                rvAnnualLeaveLetter.Visible = false;
            }
        }
        #endregion
        #region User Defined Functions

        /// <summary>
        /// New-record mode: only Save is enabled, because Update and the letter both need a list
        /// record that RenderUpdate's caller has loaded.
        /// </summary>
        private void RenderSave()
        {
            btnSave.Enabled = true;
            btnUpdate.Enabled = false;
            btnGenerateConfirmationLetter.Enabled = false;
        }
        /// <summary>
        /// Edit mode, entered after a listed record fills the form; Save is disabled so the loaded
        /// record changes only through Update.
        /// </summary>
        private void RenderUpdate()
        {
            btnSave.Enabled = false;
            btnUpdate.Enabled = true;
            btnGenerateConfirmationLetter.Enabled = true;
        }
        /// <summary>
        /// Converts the combo's selected value to an int id, so callers test for a non-empty
        /// selection before calling.
        /// </summary>
        private int GetCurrentAvailableDays()
        {
            AgelgayInformationController aic = new AgelgayInformationController();
            return aic.GetAvailableDays(Convert.ToInt32(cbxAgelgaySim.SelectedValue));
        }
        private string GetFullNameById(int agelgayId)
        {
            AgelgayInformationController aic = new AgelgayInformationController();
            return aic.GetFullNameById(agelgayId);
        }
        /// <summary>
        /// Adds one combo item per row, with column 1 as the shown text and column 0 as the id
        /// value.
        /// </summary>
        private void LoadActiveAgelgayInformation()
        {
            AgelgayInformationController aic = new AgelgayInformationController();
            DataTable aginfo = aic.LoadActiveAgelgayInformation();
            if (aginfo.Rows.Count > 0)
            {
                for (int i = 0; i < aginfo.Rows.Count; i++)
                {
                    RadComboBoxItem ai = new RadComboBoxItem();
                    ai.Text = aginfo.Rows[i].ItemArray[1].ToString();
                    ai.Value = aginfo.Rows[i].ItemArray[0].ToString();
                    cbxAgelgaySim.Items.Add(ai);
                }
            }
        }
        /// <summary>
        /// Rebuilds the list from all leave rows, clearing it first so it can be refreshed after a
        /// save. Column 0 is the record id that later selection handlers read; columns 1 and 2,
        /// joined by a space, form the text.
        /// </summary>
        private void FillAnnualLeaveListBox()
        {
            AnnualLeaveController ac = new AnnualLeaveController();
            DataTable alt = ac.LoadAnnualLeaveInformation();
            lbxAnnualLeaveInformation.Items.Clear();
            for (int i = 0; i < alt.Rows.Count; i++)
            {
                System.Web.UI.WebControls.ListItem lst = new System.Web.UI.WebControls.ListItem();
                lst.Value = alt.Rows[i].ItemArray[0].ToString();
                lst.Text = alt.Rows[i].ItemArray[1].ToString() + " " + alt.Rows[i].ItemArray[2].ToString();
                lbxAnnualLeaveInformation.Items.Add(lst);
            }
        }
        /// <summary>
        /// Empties the inputs and returns to new-record mode; the list box selection is not
        /// cleared.
        /// </summary>
        private void ClearComponents()
        {
            cbxAgelgaySim.ClearSelection();
            txtCurrentAvailableDayes.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
            txtNumberOfDays.Text = string.Empty;
            txtNote.Text = string.Empty;
            RenderSave();
        }
        /// <summary>
        /// Packs the form into the map that the controller's save and update calls take.
        /// Available_Days is fetched fresh for the selected id. Id is the selected list value,
        /// which is an empty string when nothing is selected.
        /// </summary>
        private Dictionary<string, string> LeaveData()
        {
            Dictionary<string, string> Leave = new Dictionary<string, string>();
            Leave.Add("Aglegay_Id", cbxAgelgaySim.SelectedValue);
            Leave.Add("Available_Days", GetCurrentAvailableDays().ToString());
            Leave.Add("Start_Date", txtStartDate.Text);
            Leave.Add("End_Date", txtEndDate.Text);
            Leave.Add("Requested_Number_Days", txtNumberOfDays.Text);
            Leave.Add("Describtion", txtNote.Text);
            Leave.Add("Id", lbxAnnualLeaveInformation.SelectedValue);

            return Leave;
        }
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise the date is parsed with the
        /// current culture, rendered with the MM/dd/yyyy pattern (the separator follows the current
        /// culture) and passed to DateConverter. Under en-US, 2014-03-05 becomes "03/05/2014"
        /// before conversion.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && date != "")
            {
                DateConverter dc = new DateConverter();
                string gregorianDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(gregorianDate);
            }
            else
                return "";
        }
        /// <summary>
        /// Returns 1 when end minus start is non-negative and equals the typed day count, and 0
        /// when it is not. Returns -1 when any conversion or parse throws, including for an empty
        /// or non-numeric day count. Example: dates converting to 03/01 and 03/11 give 10, so only
        /// a typed 10 passes.
        /// </summary>
        private int CheckEnterdDates(string startDate, string endDate)
        {
            try
            {
                DateConverter dc = new DateConverter();
                // The en-US rules read DateConverter's output with the month before the day.
                IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
                TimeSpan ts = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), culture)));
                if ((Convert.ToInt32(txtNumberOfDays.Text) != Convert.ToInt32(ts.TotalDays)) || ts.TotalDays < 0)
                    return 0;
                else
                    return 1;

            }
            catch (Exception sg)
            {
                sg = null;
                return -1;
            }

        }
        /// <summary>
        /// Returns {requested days, available days}. Index 0 is end minus start in whole days;
        /// index 1 is the selected record's available days. It has no catch, so callers reach it
        /// only after CheckEnterdDates returned 1, or inside a try.
        /// </summary>
        private int[] CheckDaysAndEvaluateRemainingDays(string startDate, string EndDate)
        {
            AnnualLeaveController ac = new AnnualLeaveController();
            DateConverter dc = new DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            TimeSpan ts = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(EndDate), culture)).Subtract(Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), culture)));
            return new int[2] { Convert.ToInt32(ts.TotalDays), GetCurrentAvailableDays() };
        }
        #endregion
        #region control_Event_Handlers
        protected void btnSave_Click(object sender, EventArgs e)
        {
            // All three inputs must be non-empty before any conversion; a bad day count is left
            // for CheckEnterdDates to report as -1.
            if (cbxAgelgaySim.SelectedValue != "" & txtStartDate.Text != "" & txtEndDate.Text != "")
            {
                if (CheckEnterdDates(txtStartDate.Text, txtEndDate.Text) == 1)
                {
                    int[] status = CheckDaysAndEvaluateRemainingDays(txtStartDate.Text, txtEndDate.Text);
                    // Requested days may not exceed available days: 10 requested with 12 available
                    // passes, but with 9 available it is refused.
                    if (status[0] <= status[1])
                    {
                        AnnualLeaveController ac = new AnnualLeaveController();
                        // The day count computed from the dates is passed alongside the form map.
                        if (ac.SaveAnnualLeaveData(LeaveData(), status[0]))
                        {
                            RadNotification1.Text = "በትክክል ተመዝግቧል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
                            // Refreshes the list so the new record appears; the form stays filled
                            // and remains in save mode.
                            FillAnnualLeaveListBox();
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
                        RadNotification1.Text = "አልተመዘገበም! በቂ የእረፍት ቀን የለወትም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }

                }
                else
                {
                    RadNotification1.Text = "አልተመዘገበም! መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "አልተመዘገበም! ያስገቡት መረጃ የተሟላ አይደለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();

            }

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            ClearComponents();
        }
        /// <summary>
        /// Shows the available days for the newly chosen entry; Convert.ToInt32 expects a numeric
        /// selected value.
        /// </summary>
        protected void cbxAgelgaySim_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            AgelgayInformationController aic = new AgelgayInformationController();
            txtCurrentAvailableDayes.Text = aic.GetAvailableDays(Convert.ToInt32(cbxAgelgaySim.SelectedValue)).ToString();
        }
        /// <summary>
        /// Applies the same checks as save, in the same order. It differs in calling
        /// UpdateAnnualLeaveData, which identifies the record through the Id that LeaveData takes
        /// from the list selection, and it does not refresh the list.
        /// </summary>
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            if (cbxAgelgaySim.SelectedValue != "" & txtStartDate.Text != "" & txtEndDate.Text != "")
            {
                if (CheckEnterdDates(txtStartDate.Text, txtEndDate.Text) == 1)
                {
                    int[] status = CheckDaysAndEvaluateRemainingDays(txtStartDate.Text, txtEndDate.Text);
                    if (status[0] <= status[1])
                    {
                        AnnualLeaveController ac = new AnnualLeaveController();
                        if (ac.UpdateAnnualLeaveData(LeaveData(), status[0]))
                        {
                            RadNotification1.Text = "በትክክል ተሻሽሏል";
                            RadNotification1.ContentIcon = "Ok";
                            RadNotification1.Show();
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
                        RadNotification1.Text = "አልተሻሻለም! በቂ የእረፍት ቀን የለወትም";
                        RadNotification1.ContentIcon = "Deny";
                        RadNotification1.Show();
                    }
                }
                else
                {
                    RadNotification1.Text = "አልተሻሻለም! መጀመሪያና መጨረሻ ቀኖችን በተክክል ያስገቡ!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            else
            {
                RadNotification1.Text = "አልተሻሻለም! ያስገቡት መረጃ የተሟላ አይደለም ";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();

            }
        }

        /// <summary>
        /// Fills the form from the chosen record. Column 1 is the combo id, columns 2 and 3 are
        /// dates shown through ChangeToEthiopian, column 4 is the day count and column 5 is the
        /// note.
        /// </summary>
        protected void lbxAnnualLeaveInformation_SelectedIndexChanged(object sender, EventArgs e)
        {
            int Alid = Convert.ToInt32(lbxAnnualLeaveInformation.SelectedValue);
            AnnualLeaveController ac = new AnnualLeaveController();
            DataTable aD = ac.LoadAnnualLeaveInformation(Alid);

            if (aD.Rows.Count > 0)
            {
                AgelgayInformationController aic = new AgelgayInformationController();
                // Available days are fetched for column 1 before that value is placed into the
                // combo.
                int rem = aic.GetAvailableDays(Convert.ToInt32(aD.Rows[0].ItemArray[1].ToString()));

                if (aD.Rows[0].ItemArray[1].ToString() != "")
                    cbxAgelgaySim.SelectedValue = aD.Rows[0].ItemArray[1].ToString();
                else
                    cbxAgelgaySim.ClearSelection();

                // Setting SelectedValue in code does not raise the combo's change event, so the
                // available days are written here directly.
                txtCurrentAvailableDayes.Text = rem.ToString();

                if (aD.Rows[0].ItemArray[2].ToString() != "")
                    txtStartDate.Text = ChangeToEthiopian(aD.Rows[0].ItemArray[2].ToString());
                else
                    txtStartDate.Text = string.Empty;

                if (aD.Rows[0].ItemArray[3].ToString() != "")
                    txtEndDate.Text = ChangeToEthiopian(aD.Rows[0].ItemArray[3].ToString());
                else
                    txtEndDate.Text = string.Empty;

                if (aD.Rows[0].ItemArray[4].ToString() != "")
                    txtNumberOfDays.Text = aD.Rows[0].ItemArray[4].ToString();
                else
                    txtNumberOfDays.Text = string.Empty;

                if (aD.Rows[0].ItemArray[5].ToString() != "")
                    txtNote.Text = aD.Rows[0].ItemArray[5].ToString();
                else
                    txtNote.Text = string.Empty;
                // Edit mode lets Update and the letter button act on the record just loaded.
                RenderUpdate();
            }
        }
        /// <summary>
        /// Gives an early warning as the end date changes. It notifies when the date span differs
        /// from the typed count, or when available days are below zero. Conversion failures show
        /// nothing, and Save and Update still run their own checks.
        /// </summary>
        protected void txtEndDate_TextChanged(object sender, EventArgs e)
        {
            try
            {

                int[] status = CheckDaysAndEvaluateRemainingDays(txtStartDate.Text, txtEndDate.Text);
                if (status[0] != Convert.ToInt32(txtNumberOfDays.Text))
                {

                    RadNotification1.Text = "እባክዎትን ቀኖችን በትክክል ያስገቡ!!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();

                }
                else if (status[1] < 0)
                {
                    RadNotification1.Text = "በቂ ቀን የለዎትም!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }
            }
            catch (Exception sg)
            {
                sg = null;

            }


        }

        #endregion
        #region Button Events
        protected void btnBack_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Registrations/HumanResourceRegistration/AgelgayInformationRegistration.aspx");
        }
        protected void btnClose_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Default.aspx");
        }
        /// <summary>
        /// Builds the letter only when columns 8 and 11 of the first returned row both equal "1".
        /// An empty result or a non-numeric selection throws, and the catch shows the generic
        /// notification instead.
        /// </summary>
        protected void btnGenerateConfirmationLetter_Click(object sender, EventArgs e)
        {
            try
            {
                AnnualLeaveController ac = new AnnualLeaveController();
                DataTable dt = ac.LoadBossConfirmedAnnualLeaveForLetter(Convert.ToInt32(lbxAnnualLeaveInformation.SelectedValue));
                if (dt.Rows[0].ItemArray[8].ToString() == "1" & dt.Rows[0].ItemArray[11].ToString() == "1")
                {
                    GenerateAnnualLeavetLetterDesigner rpt = new GenerateAnnualLeavetLetterDesigner();
                    // The report is keyed by the combo's id, not the list record, so the combo
                    // must still show the loaded record.
                    rpt.ReportParameters["employeeId"].Value = Convert.ToInt32(cbxAgelgaySim.SelectedValue);
                    // The report date is today in the current culture's short date pattern, passed
                    // through ChangeToEthiopian.
                    rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                    rvAnnualLeaveLetter.Report = rpt;
                    rvAnnualLeaveLetter.Visible = true;
                    // The viewer is displayed inside the tooltip popup.
                    ttForReport.Show();
                }
                else
                {
                    RadNotification1.Text = "መረጃው አልትሟላም ወይም ጊዜው አልፏል!";
                    RadNotification1.ContentIcon = "Deny";
                    RadNotification1.Show();
                }

            }
            catch (Exception sg)
            {
                sg = null;
                RadNotification1.Text = "ይቀርታ መረጃ አልተሟላም !";
                RadNotification1.ContentIcon = "Deny";
                RadNotification1.Show();
            }


        }
        #endregion
    }
}
