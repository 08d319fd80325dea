/*
 * Code-behind for a report page that takes a start and end date as Ethiopian-calendar text and
 * passes them to a Telerik report. On first load both boxes get defaults. Generating fills the
 * report's startDate, endDate and reportDate parameters, falls back to the same defaults for empty
 * boxes, binds the report to the viewer and shows the tooltip that holds it. Clearing empties both
 * boxes, so the next generate uses the defaults.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Globalization;
using System.Data.SqlClient;
using Telerik.Web.UI;
using Telerik.ReportViewer.WebForms;
using Telerik.Reporting.Processing;
using Telerik.Reporting;

namespace ZENNORIA.Reports
{
    public partial class AgelgayFamilyistReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only on first load, so postbacks keep the dates the user typed.
            if (!IsPostBack)
            {
                txtStartDate.Text = "ሰኔ 1, 1900";
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    Supporting_Tools.DateConverter dateAlt = new Supporting_Tools.DateConverter();
                    // The input is parsed with the current culture, then rewritten as
                    // month/day/year text for ConvertToEthiopian2.
                    string tempDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    string dateAlt2 = dateAlt.ConvertToEthiopian2(tempDate);
                    return dateAlt2;
                }
                return "";
            }
            catch (Exception exc)
            {
                // Any parse or conversion failure returns null instead of throwing, so that
                // parameter gets a null value.
                exc = null;
                return null;
            }

        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
        }
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            Supporting_Tools.DateConverter dateAlt = new Supporting_Tools.DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            ZENNORIA.Reports.AgelgayFamilyistReportDesigner fundingRepot = new ZENNORIA.Reports.AgelgayFamilyistReportDesigner();
            bool finalCheck = (txtStartDate.Text != "" ? true : false);
            if (finalCheck == true)
                fundingRepot.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                fundingRepot.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            finalCheck = (txtEndDate.Text != "" ? true : false);
            if (finalCheck == true)
                fundingRepot.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                fundingRepot.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));


            // The report date is always today's local date, whatever range was chosen.
            fundingRepot.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvrFamilyList.Report = fundingRepot;
            ttForReport.Show();
        }
    }
}
