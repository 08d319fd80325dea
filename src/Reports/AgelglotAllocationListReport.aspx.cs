/*
 * Builds a filter form for an allocation list report and shows the filled-in report in a viewer.
 * On the first request the combo box is filled from a data table behind a leading catch-all entry,
 * and the two date boxes get a fixed start text and today's date run through ChangeToEthiopian.
 * Clicking generate copies the selection and dates into report parameters, uses the same defaults
 * for empty boxes, attaches the report to the viewer and opens the tooltip. Any exception shows a
 * notification instead. Clearing blanks the selection and both dates.
 */
using ZENNORIA.LookUpControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ZENNORIA.Reports
{
    public class AgelglotAllocationListReport : Administrator.BasePage
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadComboBox cbxAgelglotName;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Image imgStartDate;
        protected global::System.Web.UI.WebControls.Label lblReturningDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image imgReturningDate;
        protected global::System.Web.UI.WebControls.Button btnGenerateReport;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvrEmployeeList;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so a postback does not rebuild the combo or
            // overwrite the dates the user has entered.
            if (!IsPostBack)
            {
                LoadYemidbSimoch();
                txtStartDate.Text = "ሰኔ 1, 1900";
                // This default uses the UTC date, while the fallbacks in btnGenerateReport_Click
                // use local DateTime.Now.
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        /// <summary>
        /// Parses the input with Convert.ToDateTime under the current culture, rewrites it as
        /// MM/dd/yyyy and passes that to DateConverter.ConvertToEthiopian2. Null or empty input
        /// returns "". An unparsable string returns null after the exception is written to the
        /// console.
        /// </summary>
        protected String ChangeToEthiopian(String date)
        {
            try
            {
                if (date != null && !date.Equals(""))
                {
                    DateConverter dateConverter = new DateConverter();
                    String formattedDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dateConverter.ConvertToEthiopian2(formattedDate);
                }
                return "";
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                return null;
            }
        }
        /// <summary>
        /// Clears cbxAgelglotName first so that repeated calls do not duplicate items. It then adds
        /// the catch-all item with value "0", followed by one item per row with column 1 as text
        /// and column 0 as value. For example, a row (5, name) becomes an item whose value "5" is
        /// later sent as medibId.
        /// </summary>
        private void LoadYemidbSimoch()
        {
            AgelelglotMedibController serviceControllers = new AgelelglotMedibController();
            DataTable serviceData = serviceControllers.LoadAgelglotMedibData();
            cbxAgelglotName.Items.Clear();
            var radallItem = new Telerik.Web.UI.RadComboBoxItem();
            radallItem.Text = "ሁሉም";
            radallItem.Value = "0";
            cbxAgelglotName.Items.Add(radallItem);
            // An empty table leaves only the catch-all item in the list.
            if (serviceData.Rows.Count > 0)
            {
                for (int index = 0; index < serviceData.Rows.Count; index++)
                {
                    var radItem = new Telerik.Web.UI.RadComboBoxItem();
                    radItem.Text = serviceData.Rows[index].ItemArray[1].ToString();
                    radItem.Value = serviceData.Rows[index].ItemArray[0].ToString();
                    cbxAgelglotName.Items.Add(radItem);
                }
            }
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                AgelglotAllocationListReportDesigner rd = new AgelglotAllocationListReportDesigner();
                // The catch-all item sends medibId 0. A value that is not numeric makes
                // Convert.ToInt32 throw, and the catch block handles it.
                rd.ReportParameters["medibId"].Value = Convert.ToInt32(cbxAgelglotName.SelectedValue);
                rd.ReportParameters["medibName"].Value = cbxAgelglotName.SelectedItem.Text;
                // Empty boxes fall back to the same defaults Page_Load writes, so the report
                // always receives both a start date and an end date.
                if (txtStartDate.Text != "")
                    rd.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rd.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rd.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rd.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

                // reportDate is always today's converted date, whatever the filter dates are.
                rd.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                // The viewer gets the report only after every parameter has been set.
                rvrEmployeeList.Report = rd;

                ttForReport.Show();
            }
            catch (Exception ex)
            {
                // Covers a parameter name the designer lacks as well as failed conversions. The
                // report is not attached, and only the notification appears.
                Console.WriteLine(ex);
                RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                RadNotification1.Show();
            }
        }

        /// <summary>
        /// Leaves the date boxes empty. A later generate then substitutes the defaults in
        /// btnGenerateReport_Click.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            cbxAgelglotName.ClearSelection();
            txtStartDate.Text = String.Empty;
            txtEndDate.Text = String.Empty;
        }

    }
}
