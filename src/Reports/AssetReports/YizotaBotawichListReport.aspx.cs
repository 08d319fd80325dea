/*
 * Builds a YizotaBotawochListReportDesigner report for a start and end date entered as Ethiopian
 * date text. On first load the start box gets a fixed default string and the end box today's UTC
 * date converted by ChangeToEthiopian. On generate, empty boxes fall back to that default start
 * and to today's local date. The reportDate parameter gets today's date, and the report is shown
 * in rvrHouseList inside the ttForReport tooltip.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Telerik.Reporting;

namespace ZENNORIA.Reports.AssetReports
{
    public partial class YizotaBotawichListReport : System.Web.UI.Page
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
        /// Empty or null input returns an empty string, while any exception from parsing or
        /// conversion returns null instead of propagating.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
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
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The parameter names startDate, endDate and reportDate must match those defined on the
        /// report, or the indexer lookups fail.
        /// </summary>
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            YizotaBotawochListReportDesigner reportDocument = new YizotaBotawochListReportDesigner();

            if (txtStartDate.Text != "") reportDocument.ReportParameters["startDate"].Value = txtStartDate.Text;
            else reportDocument.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
            if (txtEndDate.Text != "") reportDocument.ReportParameters["endDate"].Value = txtEndDate.Text;
            else reportDocument.ReportParameters["endDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
            reportDocument.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));

            rvrHouseList.Report = reportDocument;
            ttForReport.Show();
        }

        /// <summary>
        /// After clearing, the next generate uses the default start string and today's date.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
        }
    }
}
