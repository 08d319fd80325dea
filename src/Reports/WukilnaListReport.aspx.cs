/*
 * Fills the parameters of a list report from two Ethiopian date boxes and hands it to the page's
 * report viewer. On first load the start date is prefilled with a fixed early Ethiopian date and
 * the end date with today. Boxes left empty fall back to those same values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Reports
{
    public partial class WukilnaListReport : Administrator.BasePage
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
        /// Emptied boxes make generate fall back to the fixed start date and today.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
         
        }

        /// <summary>
        /// Parse or conversion failures are swallowed and return null; empty input returns an empty
        /// string.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date == null || date.Equals(""))
                    return "";
                DateConverter converter = new DateConverter();
                string dateString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return converter.ConvertToEthiopian2(dateString);
            }
            catch (Exception e)
            {
                e = null;
                return null;
            }
        }

        /// <summary>
        /// There is no catch here, so an unknown parameter name throws to the page.
        /// </summary>
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            DateConverter converter = new DateConverter();
            System.IFormatProvider culture = new System.Globalization.CultureInfo("en-US", true);
            WukilnaListReportDesigne transactionReport = new WukilnaListReportDesigne();

            if (txtStartDate.Text != "")
                transactionReport.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
            transactionReport.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                 transactionReport.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
            transactionReport.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

            // The key "ReportDate" is matched against this designer's parameters, whose names must
            // agree exactly with these strings.
            transactionReport.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            rvrWuklinaList.Report = transactionReport;
        }
    }
}
