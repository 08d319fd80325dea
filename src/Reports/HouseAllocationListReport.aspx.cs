/*
 * Fills the parameters of a house and office allocation report from a type combo box and two
 * Ethiopian date boxes, then shows it in a viewer inside a tooltip. On first load the start date
 * is prefilled with a fixed early Ethiopian date and the end date with today. Boxes left empty at
 * generate time fall back to those same values.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.Reports
{
    public partial class HouseAllocationListReport : Administrator.BasePage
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
        /// Any failure during parsing or conversion is swallowed and returns null, unlike empty
        /// input, which returns an empty string.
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
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {

            // Any exception here, such as a non-numeric combo value or an unknown parameter name,
            // is swallowed, and the tooltip is not shown.
            try
            { 
                HouseOfficeAllocationListReportDesigner transactionReport = new HouseOfficeAllocationListReportDesigner();

                // Parameter names are looked up by string on the designer class and must match the
                // names it defines.
                transactionReport.ReportParameters["typeId"].Value = Convert.ToInt32(cbxMedibType.SelectedValue);
                transactionReport.ReportParameters["medibName"].Value = cbxMedibType.SelectedItem.Text;

                if (txtStartDate.Text != "")
                    transactionReport.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    transactionReport.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

                if (txtEndDate.Text != "")
                    transactionReport.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    transactionReport.ReportParameters["endDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));

                transactionReport.ReportParameters["reportDate"].Value = ChangeToEthiopian(System.DateTime.Now.ToString("d"));
                rvrEmployeeList.Report = transactionReport;
                // The report is assigned before the tooltip is shown, so the viewer opens with it
                // loaded.
                ttForReport.Show();
            }
            catch (Exception ex)
            {
                ex = null;
            }
        }

        /// <summary>
        /// Emptied boxes make generate fall back to the fixed start date and today.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtStartDate.Text = string.Empty;
            txtEndDate.Text= string.Empty;
        }
    }
}
