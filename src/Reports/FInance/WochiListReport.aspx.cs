/*
 * Shows a Telerik report inside a tooltip, filtered by a reason chosen in cbxWochType and by a
 * date range. Page_Load fills in default dates only on the first request. btnGenerateReport copies
 * the selection and the dates into the report's parameters, substituting the page-load defaults
 * for blank boxes. btnClear resets the combo box and both date boxes.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.Supporting_Tools;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using Telerik.Web.UI;

namespace ZENNORIA.Reports.FInance
{
    public partial class WochiListReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // DateTime.Now is formatted with the current culture's short date pattern, which
                // Convert.ToDateTime inside ChangeToEthiopian reads back using that same culture.
                txtEndDate.Text = ChangeToEthiopian(DateTime.Now.ToString("d"));
                txtStartDate.Text = "ሰኔ 1, 1900";
            }
        }

        protected void cbxKifyaType_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns "" for null or empty input, and null whenever parsing or conversion throws,
        /// because the catch discards the exception. The result goes straight into text boxes and
        /// report parameters.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dc = new DateConverter();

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

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            WochiListReportDesigner reportObj = new WochiListReportDesigner();

            // No report is generated when no reason is selected (SelectedValue empty), so a reason
            // must be chosen before the report is generated.
            if (string.IsNullOrEmpty(cbxWochType.SelectedValue))
                return;
            // The selected value must be integer text, or Convert.ToInt32 throws. The item's Text
            // is passed alongside it as reasonName for display.
            reportObj.ReportParameters["reasonId"].Value = Convert.ToInt32(cbxWochType.SelectedValue);
            reportObj.ReportParameters["reasonName"].Value = cbxWochType.SelectedItem.Text;

            if (txtStartDate.Text != "")
                reportObj.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                reportObj.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";

            if (txtEndDate.Text != "")
                reportObj.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                reportObj.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            // reportDate is always the current local date, whatever range was chosen.
            reportObj.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            
            rvrHouseList.Report = reportObj;
            ttForReport.Show();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            cbxWochType.ClearSelection();
            txtStartDate.Text  = string.Empty;
            txtEndDate.Text = string.Empty;
        }
    }
}
