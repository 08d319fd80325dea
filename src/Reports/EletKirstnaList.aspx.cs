/*
 * Code-behind for a report page that takes start and end dates as Ethiopian date text and shows
 * them in a Telerik report. On first load, both fields are filled: the start date with a fixed
 * early date, and the end date with today converted by ChangeToEthiopian. The generate button
 * fills any blank field with a default of the same kind, adds today as the report date, and opens
 * the tooltip that holds the viewer.
 */
using ZENNORIA.Supporting_Tools;
using System;
using System.Globalization;
using System.Web;

namespace ZENNORIA.Reports
{
    public partial class EletKirstinaLIstReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                txtStartDate.Text = "ሰኔ 1, 1900";
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// Parses the text with Convert.ToDateTime, reformats it as MM/dd/yyyy and passes it to
        /// DateConverter. Returns empty text for null or empty input, and null if parsing or
        /// conversion throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter date2 = new DateConverter();
                    string inputGregorianDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return date2.ConvertToEthiopian2(inputGregorianDate);
                }
                else
                {
                    return ""; ;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
        }

        protected void btnGenerateAbalReport_Click(object sender, EventArgs e)
        {
            DateConverter date = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            EletKirsnaListReportDesigner report = new EletKirsnaListReportDesigner();
            // A blank field falls back to a default, so clearing both fields still gives a full
            // date range.
            if (txtStartDate.Text != "")
                report.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                report.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                report.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                report.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            rvrAbalList.Report = report;
            ttForReport.Show();
        }
    }
}
