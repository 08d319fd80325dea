/*
 * Web Forms page that collects a start and end date and binds an EdgetnaZiwuwuwrochReportDesigner
 * report to the viewer. Page_Load fills default dates on the first request only. The generate
 * handler copies the text box values into the report parameters, substituting the same defaults
 * when a box is empty, and then shows the tooltip.
 */
namespace ZENNORIA.Reports
{
    using ZENNORIA.Supporting_Tools;
    using System;
    using System.Globalization;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public class EdgetnaZiwuwuwrochReport : Page
    {
        protected UpdatePanel UpdatePanel1;
        protected Panel Panel1;
        protected Label lblStartDate;
        protected TextBox txtStartDate;
        protected System.Web.UI.WebControls.Image imgStartDate;
        protected Label lblReturningDate;
        protected TextBox txtEndDate;
        protected System.Web.UI.WebControls.Image imgReturningDate;
        protected Button btnGenerateReport;
        protected Button btnClear;
        protected Telerik.Web.UI.RadToolTip ttForReport;
        protected Telerik.ReportViewer.WebForms.ReportViewer rvrEdgetZiwuwurList;
        protected Telerik.Web.UI.RadNotification RadNotification1;

        protected void btnClear_Click(object sender, EventArgs e)
        {
            this.txtStartDate.Text = string.Empty;
            this.txtEndDate.Text = string.Empty;
        }

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            DateConverter converter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            EdgetnaZiwuwuwrochReportDesigner report = new EdgetnaZiwuwuwrochReportDesigner();
            // Parameter keys are looked up by name, so they must match the names the designer
            // class declares; the entered text is passed on as is, with no conversion here.
            if (this.txtStartDate.Text != "")
            {
                report.ReportParameters["startDate"].Value = this.txtStartDate.Text;
            }
            else
            {
                report.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
            }
            if (this.txtEndDate.Text != "")
            {
                report.ReportParameters["endDate"].Value = this.txtEndDate.Text;
            }
            else
            {
                // An empty end date defaults to today, formatted with the current culture's short
                // date pattern and converted; if conversion fails the parameter gets null.
                report.ReportParameters["endDate"].Value = this.ChangeToEthiopian(DateTime.Now.ToString("d"));
            }
            report.ReportParameters["ReportDate"].Value = this.ChangeToEthiopian(DateTime.Now.ToString("d"));
            this.rvrEdgetZiwuwurList.Report = report;
            this.ttForReport.Show();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so dates typed by the user survive postbacks.
            if (!base.IsPostBack)
            {
                this.txtStartDate.Text = "ሰኔ 1, 1900";
                this.txtEndDate.Text = this.ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }

        /// <summary>
        /// Unlike the copies in the report code classes, any exception from parsing or conversion
        /// is caught and turned into null, so callers get null for bad input and an empty string
        /// for null or empty input.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            try
            {
                if (!((date != null) && !date.Equals("")))
                {
                    return "";
                }
                DateConverter converter = new DateConverter();
                return converter.ConvertToEthiopian2(string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
