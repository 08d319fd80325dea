/*
 * Builds a filter form for a list report by type and source and displays the result in a report
 * viewer. On the first request the type combo is filled from a data table behind a catch-all
 * entry, and the date boxes get a fixed start text and today's date converted by
 * ChangeToEthiopian. Clicking generate reads both combos and the dates into report parameters,
 * with defaults for empty boxes, then attaches the report and opens the tooltip. Unlike the
 * allocation page, generation has no exception handler, so a failure propagates out of the click
 * handler. Clearing resets both combos to their first item and blanks the dates.
 */
using ZENNORIA.RegistrationControllers.AssetControllers;
using ZENNORIA.Supporting_Tools;
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace ZENNORIA.Reports.AssetReports
{
    public class QusaquseListReport : System.Web.UI.Page
    {
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Panel Panel1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::Telerik.Web.UI.RadComboBox cbxQuseType;
        protected global::System.Web.UI.WebControls.Label lblRentStatus;
        protected global::Telerik.Web.UI.RadComboBox cbxSourceType;
        protected global::System.Web.UI.WebControls.Label lblStartDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDate;
        protected global::System.Web.UI.WebControls.Image imgStartDate;
        protected global::System.Web.UI.WebControls.Label lblReturningDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::System.Web.UI.WebControls.Image imgReturningDate;
        protected global::System.Web.UI.WebControls.Button btnGenerateReport;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::Telerik.Web.UI.RadToolTip ttForReport;
        protected global::Telerik.ReportViewer.WebForms.ReportViewer rvrHouseList;
        protected global::Telerik.Web.UI.RadNotification RadNotification1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Populating only when not posting back keeps the user's combo choice and edited dates
            // across postbacks.
            if (!IsPostBack)
            {
                LoadQuseTypeNames();
                this.txtStartDate.Text = "ሰኔ 1, 1900";
                this.txtEndDate.Text = this.ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// Clears cbxQuseType and adds the catch-all item with value "0". It then adds one item per
        /// row, using column 0 as value and column 1 as text.
        /// </summary>
        public void LoadQuseTypeNames()
        {
            QuseTypeNameController quseTypeNameController = new QuseTypeNameController();
            DataTable quseTypeNames = quseTypeNameController.LoadQuseTypeNameData();

            //Clearing the combobox
            cbxQuseType.Items.Clear();
            Telerik.Web.UI.RadComboBoxItem radComboBoxItem1 = new Telerik.Web.UI.RadComboBoxItem();
            radComboBoxItem1.Value = "0";
            radComboBoxItem1.Text = "ሁሉም";
            cbxQuseType.Items.Add(radComboBoxItem1);
            for (int index = 0; index < quseTypeNames.Rows.Count; index++)
            {
                // Rows whose id in column 0 is "1" are skipped, so that type never appears as a
                // choice. The comparison is on the string form of the column value.
                if (quseTypeNames.Rows[index].ItemArray[0].ToString() != "1")
                {
                    var radComboBoxItem = new Telerik.Web.UI.RadComboBoxItem();
                    radComboBoxItem.Value = quseTypeNames.Rows[index].ItemArray[0].ToString();
                    radComboBoxItem.Text = quseTypeNames.Rows[index].ItemArray[1].ToString();
                    cbxQuseType.Items.Add(radComboBoxItem);
                }
            }
        }

        /// <summary>
        /// Same conversion as in the allocation page: parse, reformat as MM/dd/yyyy, then
        /// ConvertToEthiopian2. Null or empty input gives "". A parse or conversion failure returns
        /// null silently, because the exception is discarded rather than logged.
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
                ex = null;
                return null;
            }
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            QusaquseListReportDesigner rd = new QusaquseListReportDesigner();
            // typeId is converted to int, so the catch-all item sends 0. A non-numeric value
            // throws, and nothing here catches it.
            rd.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
            // sourceTypeNameId is passed as the raw selected string, while typeId is an int.
            rd.ReportParameters["sourceTypeNameId"].Value = cbxSourceType.SelectedValue;
            rd.ReportParameters["sourceTypeName"].Value = cbxSourceType.SelectedItem.Text;
            // Empty date boxes get the same defaults Page_Load writes, so the report never
            // receives a blank start date or end date.
            if (txtStartDate.Text != "")
                rd.ReportParameters["startDate"].Value = txtStartDate.Text;
            else
                rd.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
            if (txtEndDate.Text != "")
                rd.ReportParameters["endDate"].Value = txtEndDate.Text;
            else
                rd.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));

            // reportDate is always today's local date converted, independent of the chosen range.
            rd.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
            // The report is assigned only after all parameters are filled, and the tooltip holding
            // the viewer is opened after that.
            rvrHouseList.Report = rd;

            ttForReport.Show();
        }
        protected void cbxQuseType_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {
        }

        /// <summary>
        /// Blanking the dates here does not blank the report's range, because generate substitutes
        /// the defaults for empty boxes.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            this.txtEndDate.Text = String.Empty;
            this.txtStartDate.Text = String.Empty;
            // ClearSelection alone does not reselect anything, so the explicit SelectedIndex
            // assignments that follow are what leave a valid selection for the next generate.
            cbxQuseType.ClearSelection();
            cbxSourceType.ClearSelection();
            // Both combos go back to their first item, "ሁሉም" (all).
            cbxQuseType.SelectedIndex = 0;
            cbxSourceType.SelectedIndex = 0;
        }
    }
}
