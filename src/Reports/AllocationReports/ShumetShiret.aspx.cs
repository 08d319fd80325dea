/*
 * Report filter page. The combo box is filled with types plus an all-types entry, and the date
 * boxes start at a fixed default and today's Ethiopian date. The generate button copies the type
 * id and dates into the parameters of a ShumetShiretListReport, attaches the report to the viewer
 * and shows the tooltip that holds it.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Telerik.Web.UI;
using ZENNORIA.LookUpControllers;
using ZENNORIA.Supporting_Tools;
using Telerik.Reporting.Processing;
using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Reports.AllocationReports
{
    public partial class ShumetShiret : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoadShumetSimInformation();
                txtStartDate.Text = "ሰኔ 1, 1900";
                txtEndDate.Text = ChangeToEthiopian(DateTime.Now.ToString("d"));
            }
        }

        private void LoadShumetSimInformation()
        {
            AgelglotShumetController agelglotShumetController = new AgelglotShumetController();
            DataTable dtblShumetInfo = agelglotShumetController.LoadAgelglotShumetData();
            cbxShumetType.Items.Clear();
            // The all-types entry with value "0" is added only when data exists, so an empty table
            // leaves the combo box with no items.
            if (dtblShumetInfo.Rows.Count > 0)
            {
                RadComboBoxItem allItem = new RadComboBoxItem();
                allItem.Value = "0";
                allItem.Text = "ሁሉም ሹመቶች";
                cbxShumetType.Items.Add(allItem);
                for (int i = 0; i < dtblShumetInfo.Rows.Count; i++)
                {
                    RadComboBoxItem item = new RadComboBoxItem();
                    item.Value = dtblShumetInfo.Rows[i].ItemArray[0].ToString();
                    item.Text = dtblShumetInfo.Rows[i].ItemArray[1].ToString();
                    cbxShumetType.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Unlike the version in the report classes, this one catches any exception and returns
        /// null, so unparseable input gives null rather than an error.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dateConverter = new DateConverter();
                    string gregorianDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dateConverter.ConvertToEthiopian2(gregorianDate);
                }
                return "";
            }
            catch (Exception ex)
            {
                ex = null;
                return null;
            }
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            ShumetShiretListReport shumetList = new ShumetShiretListReport();
            // No selection, including after Clear, sends typeId 0, the same value as the all-types
            // entry.
            shumetList.ReportParameters["typeId"].Value = Convert.ToInt32(string.IsNullOrEmpty(cbxShumetType.SelectedValue) ? "0" : cbxShumetType.SelectedValue);
            // Blank date boxes fall back to the same defaults that Page_Load puts in them, so a
            // cleared form still runs from the fixed start to today.
            if (txtStartDate.Text != "")
                shumetList.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                shumetList.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
            if (txtEndDate.Text != "")
                shumetList.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                shumetList.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            // The report date is always today's date, regardless of the selected range.
            shumetList.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            rvrShumetList.Report = shumetList;
            ttForReport.Show();
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtEndDate.Text = string.Empty;
            txtStartDate.Text = string.Empty;
            cbxShumetType.ClearSelection();
        }
    }
}
