/*
 * Shows a page where the user picks a date range in Ethiopian-calendar text and gets a report for
 * it. On first load it fills the two date boxes. The generate handler copies the boxes into the
 * report designer's startDate, endDate and ReportDate parameters, attaches the designer to the
 * viewer and shows the ttForReport tooltip. ChangeToEthiopian converts today's date for both
 * paths.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Reports
{
    public partial class ReferenceListReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so a postback keeps what the user typed.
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
                    DateConverter obj = new DateConverter();
                    // Convert.ToDateTime parses with the current culture; text it can't parse
                    // throws and ends in the null return.
                    string changedDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return obj.ConvertToEthiopian2(changedDate);
                }
                // Null or empty input gives an empty string, while a failed conversion gives null.
                return "";
            }
            catch (Exception)
            {
                return null;
            }
        }
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            DateConverter objDate = new DateConverter();
            IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            
            AgelgayReferenceListReportDesigner ELrptDesigner = new AgelgayReferenceListReportDesigner();
            // An empty box falls back to the same start text that first load uses.
            if (txtStartDate.Text != "")
                ELrptDesigner.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                ELrptDesigner.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                ELrptDesigner.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                ELrptDesigner.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            ELrptDesigner.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvrEdgetZiwuwurList.Report = ELrptDesigner;
            ttForReport.Show();
        }
        /// <summary>
        /// Leaves both boxes empty, so the next generate uses the fallback values.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = String.Empty;
            txtEndDate.Text = String.Empty;
        }
    }
}
