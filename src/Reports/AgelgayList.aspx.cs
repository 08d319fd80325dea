/*
 * Code-behind for a report page: the user picks a report kind, a department and a start and end
 * date, and the page builds one of eight Telerik report classes, fills in its parameters and shows
 * it in rvrEmployeeList before calling Show on ttForReport. On the first request it fills the
 * department list, hides the filters, disables the generate button and sets default dates.
 * Choosing information type "1" shows the filters, and types "2" to "4" redirect to other report
 * pages. Dates are Ethiopian-calendar strings, and ChangeToEthiopian turns Gregorian date text
 * into that form through DateConverter.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Administrator;
using ZENNORIA.Reports.HRReports;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationController;
using Telerik.Reporting;
using Telerik.Web.UI;
using System.Data.SqlClient;
using System.Globalization;

namespace ZENNORIA.Reports
{
    public partial class AgelgayList : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first GET; on postbacks the combo items, visibility and date
            // boxes keep their values from view state, so refilling them here would reset the
            // user's choices.
            if (!IsPostBack)
            {
                LoadYesiraZerfoch();
                RenderGeneralReportNon();
                // The same fixed default start string is used again in GetDateIntervals and in
                // every report branch when the start box is empty; change all of them together.
                txtStartDate.Text = "ሰኔ 1, 1900";
                // Today's UTC date is formatted with the current culture's short date pattern and
                // then parsed back inside ChangeToEthiopian, so both steps must use the same
                // culture.
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
            
        }
        /// <summary>
        /// Puts the page in its starting state: the condition and department filters stay hidden
        /// and generation is disabled until information type "1" is chosen in
        /// cbxInformatonType_SelectedIndexChanged.
        /// </summary>
        private void RenderGeneralReportNon()
        {
            lblAgelgayCondition.Visible = false;
            cbxAgelgayStatus.Visible = false;
            lblDepartment.Visible = false;
            cbxDepartement.Visible = false;

            btnGenerateReport.Enabled = false;
        }
        /// <summary>
        /// Reverse of RenderGeneralReportNon; it is called only for information type "1", and it is
        /// what makes btnGenerateReport usable.
        /// </summary>
        private void RenderGeneralReport()
        {
             

            lblAgelgayCondition.Visible = true;
            cbxAgelgayStatus.Visible = true;
            lblDepartment.Visible = true;
            cbxDepartement.Visible = true;

            btnGenerateReport.Enabled = true;
        }

        /// <summary>
        /// changers date to Ethiopian calendar
        /// </summary>
        /// <param name="date"></param>
        /// <returns>Strin containing the date</returns>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                // Null or empty input returns an empty string, while a parse or conversion failure
                // returns null (see the catch), so callers can get either value.
                if (date != null && !date.Equals(""))
                {
                    DateConverter dtc = new DateConverter();
                    // Convert.ToDateTime parses with the current culture; the result is
                    // reformatted in month, day, year order because that string is what
                    // ConvertToEthiopian2 receives.
                    String dd = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dtc.ConvertToEthiopian2(dd);

                }
                else
                    return "";
            }
            catch (Exception ex)
            {
                // Any exception from parsing or conversion ends up here, so a report parameter set
                // from this method can become null instead of the call failing.
                return null;
            }
        }
        /// <summary>
        /// Load all "Zerf "
        /// </summary>
        private void LoadYesiraZerfoch()
        {
             
            AgelglotZerfController agelglotZerf = new AgelglotZerfController();
            var dtZeft = agelglotZerf.LoadAgelglotZerfData();
            // Clearing first means a repeated call rebuilds the list rather than adding duplicate
            // entries.
            cbxDepartement.Items.Clear();

            // The first entry has value "0"; btnClear_Click selects index 0 to return to it, and
            // the click handler passes its 0 on as the department id.
            RadComboBoxItem newZerf = new RadComboBoxItem();
            newZerf.Text = "ሁሉም";
            newZerf.Value = "0";
            cbxDepartement.Items.Add(newZerf);


            if (dtZeft.Rows.Count > 0)
            {
                // Each data row adds one entry, so the list always has the "0" entry plus one item
                // per row; the Rows.Count check above does not change that, since the loop body
                // never runs on zero rows.
                for (int i = 0; i < dtZeft.Rows.Count; i++)
                {
                    RadComboBoxItem newZerfo = new RadComboBoxItem();
                    // Column 1 is shown as text and column 0 becomes the value; the value must
                    // parse as an int because btnGenerateReport_Click runs Convert.ToInt32 on it.
                    newZerfo.Text = dtZeft.Rows[i].ItemArray[1].ToString();
                    newZerfo.Value = dtZeft.Rows[i].ItemArray[0].ToString();
                    cbxDepartement.Items.Add(newZerfo);
                }
            }
        }

        /// <summary>
        /// Gets the dates interval between start and end date
        /// </summary>
        /// <returns></returns>
        public string[] GetDateIntervals()
        {
            AgelgayListDesigner _report = new AgelgayListDesigner();
            // Array layout: index 0 is the selected department value, 1 is the start date, 2 is
            // the end date.
            string[] intervalValues = new string[3];

            intervalValues[0] = cbxDepartement.SelectedValue;

            if (txtStartDate.Text != "")
                intervalValues[1] = txtStartDate.Text;
            else
                intervalValues[1] = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                intervalValues[2] = txtEndDate.Text;
            else
                intervalValues[2] = DateTime.UtcNow.ToString("d");

            return intervalValues;
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            var dtCon = new DateConverter();
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);

            // Each status value from "0" to "7" selects one report class; the checks are separate
            // ifs, but the values differ, so at most one branch runs, and any other value,
            // including an empty one, builds no report.
            if (cbxAgelgayStatus.SelectedValue == "0")
            {

                AllAgelgaysListInformation allAgelgaysInformation = new AllAgelgaysListInformation();

                // Convert.ToInt32 throws if no department is selected, since SelectedValue is then
                // empty. Clear therefore reselects the "all departments" entry. This report uses the parameter names
                // "departmentId" and "departmentName". The other reports use "departementId" and
                // "departement". Each name must match the parameter declared in its report class,
                // or the indexer lookup fails.
                allAgelgaysInformation.ReportParameters["departmentId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                // The selected item's text is passed as the department name, so on the "0" entry
                // the report gets the "all" label.
                allAgelgaysInformation.ReportParameters["departmentName"].Value = cbxDepartement.SelectedItem.Text;
             
                // An empty start box falls back to the same fixed default string set in Page_Load.
                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                
                // A new report instance is built on each click and replaces the viewer's report
                // before Show is called.
                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "1")
            {

                AgelgayListDesigner allAgelgaysInformation = new AgelgayListDesigner();

                // From this branch on the department parameters are "departementId" and
                // "departement"; the values come from the same combo as in branch "0".
                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                // This report takes its end date as "lastDate"; the other branches use "endDate".
                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["lastDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["lastDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                // Branches "0" and "1" name this parameter "reportDate", while branches "2" to "7"
                // use "ReportDate"; each must match what its report class declares.
                allAgelgaysInformation.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "2")
            {

                // Branches "2" to "7" have the same structure and differ only in the report class
                // they create.
                AnnualLeaveListReportDesigner allAgelgaysInformation = new AnnualLeaveListReportDesigner();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "3")
            {

                LegizewYeageduReportListDesigner allAgelgaysInformation = new LegizewYeageduReportListDesigner();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "4")
            {

                YetesenabetuAgelgayochListReportDesigner allAgelgaysInformation = new YetesenabetuAgelgayochListReportDesigner();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "5")
            {

                PensionListReportDesigner allAgelgaysInformation = new PensionListReportDesigner();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "6")
            {

                DeathListReportDesigner allAgelgaysInformation = new DeathListReportDesigner();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }

            if (cbxAgelgayStatus.SelectedValue == "7")
            {

                WukilnaListReportDesigne allAgelgaysInformation = new WukilnaListReportDesigne();

                allAgelgaysInformation.ReportParameters["departementId"].Value = Convert.ToInt32(cbxDepartement.SelectedValue);
                allAgelgaysInformation.ReportParameters["departement"].Value = cbxDepartement.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    allAgelgaysInformation.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    allAgelgaysInformation.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    allAgelgaysInformation.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                allAgelgaysInformation.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                rvrEmployeeList.Report = allAgelgaysInformation;
                ttForReport.Show();
            }
            
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            cbxDepartement.ClearSelection();
            cbxDepartement.SelectedIndex = 0;
            // Emptying both date boxes means the next generation uses the fallback start and end
            // dates; the status and information-type selections are left as they are.
            txtEndDate.Text = string.Empty;
            txtStartDate.Text = string.Empty; 
        }
        /// <summary>
        /// Value "1" shows the filters on this page; values "2", "3" and "4" leave it through
        /// Response.Redirect, which ends the current response; any other value changes nothing.
        /// </summary>
        protected void cbxInformatonType_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Selecting "1" is the only path that runs RenderGeneralReport, so until then
            // btnGenerateReport stays disabled.
            if (cbxInformatonType.SelectedValue == "1")
            {
                RenderGeneralReport();
            }

            else if (cbxInformatonType.SelectedValue == "2")
            {
                Response.Redirect("AgelgayFamilyistReport.aspx");
            }

            else if (cbxInformatonType.SelectedValue == "3")
            {
                Response.Redirect("EdgetnaZiwuwuwrochReport.aspx");
            }

            else if (cbxInformatonType.SelectedValue == "4")
            {
                Response.Redirect("Ethiopian_ReferenceLetterReport.aspx");
            }
        }
    }
}
