/*
 * Web form page where a user picks an asset type, a transaction type and an Ethiopian date range,
 * and then gets one of five Telerik report designers built and shown. On the first request
 * Page_Load fills the asset-type combo through LoadQuseTypeNames and puts default dates in the two
 * text boxes. btnGenerateReport_Click reads the combos and text boxes, fills the report parameters
 * by name, and hands the report to the viewer before showing the tooltip control.
 * ChangeToEthiopian supplies today's date in Ethiopian form for the defaults and for the report
 * date.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ZENNORIA.RegistrationControllers.AssetControllers;


namespace ZENNORIA.Reports.AssetReports
{
    public partial class QusaquseTransactionListReport : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so a postback from the generate button does not
            // reset the user's choices and dates.
            if (!IsPostBack)
            {
                LoadQuseTypeNames();
                // The start default is fixed Ethiopian date text, the same text the click handler
                // falls back to when the box is emptied.
                txtStartDate.Text = "ሰኔ 1, 1900";
                // DateTime.UtcNow is written as a short date in the current culture, which
                // ChangeToEthiopian parses back under that same culture; the click handler's
                // fallback uses DateTime.Now instead.
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        /// <summary>
        /// Rebuilds cbxQuseType from QuseTypeNameController. Clearing first keeps a second call
        /// from adding duplicates. A fixed item is placed first, and then each table row adds its
        /// id from column 0 and its name from column 1.
        /// </summary>
        public void LoadQuseTypeNames()
        {
            QuseTypeNameController quseTypeNameController = new QuseTypeNameController();
            var quseTypeName = quseTypeNameController.LoadQuseTypeNameData();

            //Clear the items in combo box
            cbxQuseType.Items.Clear();

            // This fixed first item carries value "0", which the click handler passes on as typeId
            // 0.
            var c = new Telerik.Web.UI.RadComboBoxItem();
            c.Value = "0";
            c.Text = "ሁሉም";
            cbxQuseType.Items.Add(c);
            for (int i = 0; i < quseTypeName.Rows.Count; i++)
            {
                // Rows whose id text is exactly "1" are left out of the combo.
                if (quseTypeName.Rows[i].ItemArray[0].ToString() != "1")
                {
                    var item2 = new Telerik.Web.UI.RadComboBoxItem();
                    item2.Value = quseTypeName.Rows[i].ItemArray[0].ToString();
                    item2.Text = quseTypeName.Rows[i].ItemArray[1].ToString();
                    cbxQuseType.Items.Add(item2);
                }
            }
        }
        /// <summary>
        /// Same conversion as in the report list classes, but any exception is caught and null is
        /// returned instead of an empty string. Callers therefore get null for text that will not
        /// parse.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (date == null || date.Equals(""))
                {
                    return "";
                }
                else
                {
                    var shareHouseCont = new Supporting_Tools.DateConverter();
                    String WorkStartDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return shareHouseCont.ConvertToEthiopian2(WorkStartDate);
                }
            }
            catch (Exception ddd)
            {
                ddd = null;
                return null;
            }
        }
        protected void cbxTransactionType_SelectedIndexChanged(object sender, Telerik.Web.UI.RadComboBoxSelectedIndexChangedEventArgs e)
        {

        }
        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            // Each value "0" to "4" of cbxTransactionType picks its own report designer, and all
            // five branches fill the same parameters the same way. Any other value builds no
            // report and shows nothing.
            if (cbxTransactionType.SelectedValue == "0")
            {
                var rpt = new AllTransactionTypeListReportDesigner();
                // Convert.ToInt32 throws FormatException if a selected value is not integer text,
                // and nothing in this handler catches it.
                rpt.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
                rpt.ReportParameters["TypeName"].Value = cbxQuseType.SelectedItem.Text;
                rpt.ReportParameters["transactionId"].Value = Convert.ToInt32(cbxTransactionType.SelectedValue);
                // An emptied start box falls back to the same fixed text that Page_Load sets.
                if (txtStartDate.Text != "")
                    rpt.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rpt.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rpt.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rpt.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                // reportDate is today in local time, converted to Ethiopian form; it is null if
                // the conversion fails.
                rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                // The built report is given to the viewer first, and then the tooltip control is
                // shown.
                rvrHouseList.Report = rpt;
                this.ttForReport.Show();
            }
            else if (cbxTransactionType.SelectedValue == "1")
            {

                // Value "1" builds LendedTransactionTypeListReportDesigner, with parameters set
                // exactly as in the "0" branch.
                var rpt = new LendedTransactionTypeListReportDesigner();
                rpt.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
                rpt.ReportParameters["TypeName"].Value = cbxQuseType.SelectedItem.Text;
                rpt.ReportParameters["transactionId"].Value = Convert.ToInt32(cbxTransactionType.SelectedValue);
                if (txtStartDate.Text != "")
                    rpt.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rpt.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rpt.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rpt.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rvrHouseList.Report = rpt;
                this.ttForReport.Show();
            }
            else if (cbxTransactionType.SelectedValue == "2")
            {
                // Value "2" builds GvienTransactionTypeListReportDesigner, with the same
                // parameters and date fallbacks.
                var rpt = new GvienTransactionTypeListReportDesigner();
                rpt.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
                rpt.ReportParameters["TypeName"].Value = cbxQuseType.SelectedItem.Text;
                rpt.ReportParameters["transactionId"].Value = Convert.ToInt32(cbxTransactionType.SelectedValue);
                if (txtStartDate.Text != "")
                    rpt.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rpt.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rpt.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rpt.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rvrHouseList.Report = rpt;
                this.ttForReport.Show();
            }
            else if (cbxTransactionType.SelectedValue == "3")
            {

                // Value "3" builds RentTransactionTypeListReportDesigner, with the same parameters
                // and date fallbacks.
                var rpt = new RentTransactionTypeListReportDesigner();
                rpt.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
                rpt.ReportParameters["TypeName"].Value = cbxQuseType.SelectedItem.Text;
                rpt.ReportParameters["transactionId"].Value = Convert.ToInt32(cbxTransactionType.SelectedValue);
                if (txtStartDate.Text != "")
                    rpt.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rpt.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rpt.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rpt.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rvrHouseList.Report = rpt;
                this.ttForReport.Show();
            }
            else if (cbxTransactionType.SelectedValue == "4")
            {
                // Value "4" builds SoldTransactionTypeListReportDesigner, the last choice handled.
                var rpt = new SoldTransactionTypeListReportDesigner();
                rpt.ReportParameters["typeId"].Value = Convert.ToInt32(cbxQuseType.SelectedValue);
                rpt.ReportParameters["TypeName"].Value = cbxQuseType.SelectedItem.Text;
                rpt.ReportParameters["transactionId"].Value = Convert.ToInt32(cbxTransactionType.SelectedValue);
                if (txtStartDate.Text != "")
                    rpt.ReportParameters["startDate"].Value = txtStartDate.Text;
                else
                    rpt.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                if (txtEndDate.Text != "")
                    rpt.ReportParameters["endDate"].Value = txtEndDate.Text;
                else
                    rpt.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rpt.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                rvrHouseList.Report = rpt;
                this.ttForReport.Show();
            }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {

        }
    }
}
