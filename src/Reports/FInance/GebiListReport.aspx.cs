/*
 * Fills a type dropdown from a lookup table and presets the start and end date boxes on the first
 * request. On Generate, it copies the chosen type and the dates into a GebiListReportDesigner's
 * parameters and shows the report in a viewer inside a tooltip. Gregorian dates are turned into
 * text through ChangeToEthiopian.
 */
using System;
using System.Data;
using Telerik.Reporting;

namespace ZENNORIA.Reports.FInance
{
    public partial class GebiListReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep the user's edited dates and
            // selected item.
            if (!IsPostBack)
            {
                LoadKifyaNames();
                txtStartDate.Text = "ሰኔ 1, 1900";
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        
        protected string ChangeToEthiopian(string date)
        {
            try {
                // Returns "" for null or empty input, and null if parsing or conversion throws.
                // The input is reformatted as MM/dd/yyyy before DateConverter sees it.
                if (date != null && !date.Equals(""))
                {
                    ZENNORIA.Supporting_Tools.DateConverter nd = new ZENNORIA.Supporting_Tools.DateConverter();
                    string date2 = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    string ethDate = nd.ConvertToEthiopian2(date2);
                    return ethDate;
                }
                else
                    return "";
            }catch(Exception){
                return null;
            }
        }

        public void LoadKifyaNames()
        {
            ZENNORIA.LookUpControllers.KifyaNamesController objKifyaNamesTypes = new ZENNORIA.LookUpControllers.KifyaNamesController();
            DataTable kifyaNames = objKifyaNamesTypes.LoadKifyaNames();
            cbxKifyaType.Items.Clear();

            // This item always heads the list with value "0", so choosing it sends typeId 0 to the
            // report.
            Telerik.Web.UI.RadComboBoxItem itemHouse0 = new Telerik.Web.UI.RadComboBoxItem();
            itemHouse0.Value = "0";
            itemHouse0.Text = "ሁሉም";
            cbxKifyaType.Items.Add(itemHouse0);
            
            for (int i = 0; i < kifyaNames.Rows.Count; i++)
            {
                // Rows whose first column is "1" are left out; column 0 becomes the value and
                // column 1 the text.
                if (!kifyaNames.Rows[i].ItemArray[0].ToString().Equals("1"))
                {
                    Telerik.Web.UI.RadComboBoxItem item1 = new Telerik.Web.UI.RadComboBoxItem();
                    item1.Value = kifyaNames.Rows[i].ItemArray[0].ToString();
                    item1.Text = kifyaNames.Rows[i].ItemArray[1].ToString();

                    cbxKifyaType.Items.Add(item1);
                }
            }
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            GebiListReportDesigner report = new GebiListReportDesigner();
            // SelectedValue must parse as an integer, or Convert.ToInt32 throws.
            report.ReportParameters["typeId"].Value = Convert.ToInt32(cbxKifyaType.SelectedValue);
            report.ReportParameters["TypeName"].Value = cbxKifyaType.SelectedItem.Text;
            // An empty box falls back to the same fixed start text used on first load.
            if (txtStartDate.Text != "")
                report.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                report.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
            if (txtEndDate.Text != "")
                report.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                report.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            report.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            // The report is attached before the tooltip opens, so the viewer has content when
            // shown.
            rvrHouseList.Report = report;
            ttForReport.Show();
        }
        protected void btnClear_Click(object sender, EventArgs e)
        {
            
        }
    }
}
