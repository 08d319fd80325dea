/*
 * Lets a user choose a start and end date and shows a Telerik report for that range inside a
 * tooltip. Page_Load fills in the two text boxes only on the first request, and btnClear empties
 * them. btnGenerateReport fills the report's startDate, endDate and ReportDate parameters, falling
 * back to the same defaults when a box is blank. It then assigns the report to the viewer and
 * shows ttForReport.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.AssetControllers;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using Telerik.Web.UI;

namespace ZENNORIA.Reports
{
    public partial class AmetEreftListReport : System.Web.UI.Page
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
        /// Any exception is swallowed and null is returned, so a bad date produces a null text or
        /// parameter value instead of an error page.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    ZENNORIA.Supporting_Tools.DateConverter dc = new ZENNORIA.Supporting_Tools.DateConverter();

                    string strEngDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dc.ConvertToEthiopian2(strEngDate);
                }
                else
                {
                    return "";
                }
            }
            catch (Exception ex)
            {
                ex = null;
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
            ZENNORIA.Supporting_Tools.DateConverter dc = new ZENNORIA.Supporting_Tools.DateConverter();
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);
           
            AnnualLeaveListReportDesigner reportObj = new AnnualLeaveListReportDesigner();

            // A box the user cleared is not sent empty; it gets the same default that the first
            // page load put there.
            if (txtStartDate.Text != "")
                reportObj.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                reportObj.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                reportObj.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                reportObj.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
           
            // ReportDate is always the current local date, whatever range was chosen.
            reportObj.ReportParameters["ReportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            rvrAnnualLeaveList.Report = reportObj;
            ttForReport.Show();
        }
    }
}
