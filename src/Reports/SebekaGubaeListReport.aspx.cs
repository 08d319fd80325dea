/*
 * Builds one of two report designers for a start/end date range and shows it in the rvrAbalList
 * viewer. On the first request Page_Load fills both date boxes with defaults. Each generate
 * handler copies the box text into the report's startDate and endDate parameters, using those same
 * defaults for any blank box, and sets reportDate to today. ChangeToEthiopian is the shared helper
 * that turns a Gregorian date string into the converter's output.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ZENNORIA.Reports
{
    public partial class SebekaGubaeListReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // Defaults are set only on the first request, so postbacks keep dates the user typed.
            if (!IsPostBack)
            {
                txtStartDate.Text = "ሰኔ 1, 1900";

                // The "d" format and Convert.ToDateTime in ChangeToEthiopian both use the current
                // culture, so the string parses back to the same date.
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));

            }
        }

        /// <summary>
        /// Returns "" for null or empty input and null if parsing or conversion throws. Otherwise
        /// it normalises the date, e.g. 15 March 2024 becomes "03/15/2024" when the culture's
        /// separator is "/", and passes it to ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    ZENNORIA.Supporting_Tools.DateConverter objDateConvert = new ZENNORIA.Supporting_Tools.DateConverter();
                  
                    string dateString = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));


                    return objDateConvert.ConvertToEthiopian2(dateString);
                }
                else
                    return "";
            }
            catch (Exception)
            {
                // Callers then receive null as a report parameter value.
                return null;
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // After clearing, the generate handlers fall back to the default dates.
            txtStartDate.Text = String.Empty;
            txtEndDate.Text = String.Empty;
        }

        protected void btnGenerateAbalReport_Click(object sender, EventArgs e)
        {
            ZENNORIA.Supporting_Tools.DateConverter objDateConvert = new ZENNORIA.Supporting_Tools.DateConverter();
            System.IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);

            SebekaGubaeListReportDesigner sebekaGubaeList = new SebekaGubaeListReportDesigner();

         

            // Box text is passed through as typed, without parsing.
            if (txtStartDate.Text != "")
                sebekaGubaeList.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                sebekaGubaeList.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                sebekaGubaeList.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                sebekaGubaeList.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            // reportDate always uses the server's local current date, not UTC.
            sebekaGubaeList.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            rvrAbalList.Report = sebekaGubaeList;

            // The tooltip is shown only after the viewer has been given its report.
            ttForReport.Show();
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            ZENNORIA.Supporting_Tools.DateConverter objDateConvert = new ZENNORIA.Supporting_Tools.DateConverter();
            System.IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);

            // This handler follows the same steps as btnGenerateAbalReport_Click, but builds the
            // family list report.
            SebekaGubaeFamilyListReportDesigner sebekaGubaeList = new SebekaGubaeFamilyListReportDesigner();

            if (txtStartDate.Text != "")
                sebekaGubaeList.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                sebekaGubaeList.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                sebekaGubaeList.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                sebekaGubaeList.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            sebekaGubaeList.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            rvrAbalList.Report = sebekaGubaeList;

            ttForReport.Show();
        }
    }
}
