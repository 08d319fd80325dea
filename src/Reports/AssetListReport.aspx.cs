/*
 * Lets a user pick a house type, an optional rent status and a date range, then builds one of four
 * report definitions, fills its parameters and shows it in a report viewer inside a tooltip. The
 * rent status controls start hidden, and the house type selection handler shows them only when
 * value "4" is chosen. That same value makes btnGenerateReport_Click choose its report by rent
 * status. Dates are kept as Ethiopian-calendar text, and ChangeToEthiopian produces that form from
 * the current Gregorian date.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENNORIA.Reports.AssetReports;
using ZENNORIA.Supporting_Tools;
using Telerik.Web.UI;
using Telerik.Reporting;

namespace ZENNORIA.Reports
{
    public partial class AssetListReport : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            // Runs only on the first request, so postbacks keep the dates the user typed and the
            // rent status visibility set by the selection handler.
            if (!IsPostBack)
            {
                RenderRentedHpouseTypeNon();
                // This is the fixed start date text, and btnGenerateReport_Click sends the same
                // literal when the start box is empty, so the default range runs from it to today.
                txtStartDate.Text = "ሰኔ 1, 1900";
                // The short date string comes from the current culture, and ChangeToEthiopian
                // parses it back with Convert.ToDateTime under that same culture.
                txtEndDate.Text = ChangeToEthiopian(DateTime.UtcNow.ToString("d"));
            }
        }
        private void RenderRentedHpouseTypeNon()
        {
            lblRentStatus.Visible = false;
            cbxRentStatus.Visible = false;
        }
        private void RenderRentedHpouseType()
        {
            lblRentStatus.Visible = true;
            cbxRentStatus.Visible = true;
        }
        #region "Supporting Methods"
        /// <summary>
        /// Changes the AC dat eto ethiopian.
        /// </summary>
        /// <param name="date">The date.</param>
        /// <returns></returns>
        protected string ChangeToEthiopian(string date)
        {
            // Returns an empty string for null or empty input and null for any exception, such as
            // text Convert.ToDateTime cannot parse. Callers never see an exception, but they can
            // pass null on as a report parameter.
            try
            {
                if (date == null || date.Equals(""))
                {
                    return "";
                }
                else
                {
                    DateConverter dc = new DateConverter();
                    // Normalises the parsed date to month/day/year text with zero-padded parts
                    // before DateConverter receives it.
                    String courtInfoEndDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dc.ConvertToEthiopian2(courtInfoEndDate);
                }
            }
            catch (Exception ex)
            {
                return null;
            }

        }
        #endregion

        protected void btnGenerateReport_Click(object sender, EventArgs e)
        {
            try {
                // Every house type other than "4" uses one designer filtered by the numeric type
                // id. Convert.ToInt32 throws on an empty or non-numeric value, and the catch below
                // turns that into the notification.
                if (cbxHouseType.SelectedValue != "4")
                {
                    HouseListReportDesigner hld = new HouseListReportDesigner();
                    hld.ReportParameters["typeId"].Value = Convert.ToInt32(cbxHouseType.SelectedValue);
                    hld.ReportParameters["TypeName"].Value = cbxHouseType.SelectedItem.Text;
                    // Empty date boxes fall back to the fixed start literal and to today's
                    // converted date, the same values Page_Load fills in.
                    if (txtStartDate.Text != "")
                        hld.ReportParameters["startDate"].Value = txtStartDate.Text;
                    else
                        hld.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                    if (txtEndDate.Text != "")
                        hld.ReportParameters["endDate"].Value = txtEndDate.Text;
                    else
                        hld.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                    // The report date is always today by the server's local clock, whatever range
                    // was chosen.
                    hld.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                    rvrHouseList.Report = hld;
                    ttForReport.Show();
                }
                else
                {
                    // For type "4" the rent status picks the designer: "0" for all rent-type
                    // houses, "1" for rented and "2" for unrented. The checks are independent, and
                    // any other value assigns no report and shows no tooltip.
                    if (cbxRentStatus.SelectedValue == "0")
                    {
                        AllRentTypeHousesListReportDesigner arthld = new AllRentTypeHousesListReportDesigner();
                        if (txtStartDate.Text != "")
                            arthld.ReportParameters["startDate"].Value = txtStartDate.Text;
                        else
                            arthld.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                        if (txtEndDate.Text != "")
                            arthld.ReportParameters["endDate"].Value = txtEndDate.Text;
                        else
                            arthld.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        arthld.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvrHouseList.Report = arthld;
                        ttForReport.Show();
                    }
                    if (cbxRentStatus.SelectedValue == "1")
                    {
                        RentedHousesInformationListReportDesigner rhild = new RentedHousesInformationListReportDesigner();
                        if (txtStartDate.Text != "")
                            rhild.ReportParameters["startDate"].Value = txtStartDate.Text;
                        else
                            rhild.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                        if (txtEndDate.Text != "")
                            rhild.ReportParameters["endDate"].Value = txtEndDate.Text;
                        else
                            rhild.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rhild.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvrHouseList.Report = rhild;
                        ttForReport.Show();
                    }
                    if (cbxRentStatus.SelectedValue == "2")
                    {
                        UnRentedHouseInformationListReportDesigner urhild = new UnRentedHouseInformationListReportDesigner();
                        if (txtStartDate.Text != "")
                            urhild.ReportParameters["startDate"].Value = txtStartDate.Text;
                        else
                            urhild.ReportParameters["startDate"].Value = "ሰኔ 1, 1900";
                        if (txtEndDate.Text != "")
                            urhild.ReportParameters["endDate"].Value = txtEndDate.Text;
                        else
                            urhild.ReportParameters["endDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        urhild.ReportParameters["reportDate"].Value = ChangeToEthiopian(DateTime.Now.ToString("d"));
                        rvrHouseList.Report = urhild;
                        ttForReport.Show();
                    }
                }
            }
              catch (Exception o)
                {
                    // Any failure while building a report, such as a bad type value or a parameter
                    // name the designer lacks, lands here. The exception goes to the console and
                    // the user sees only the notification.
                    Console.WriteLine(o);
                    RadNotification1.Text = "ይቅርታ መረጃው አልተሟላም!";
                    RadNotification1.Show();
                }
        }

        protected void btnClear_Click(object sender, EventArgs e)
        {
            // Only the house type and both dates are reset, and the rent status selection and
            // visibility stay as they were. Generating afterwards uses the default date range.
            cbxHouseType.ClearSelection();
            txtStartDate.Text = string.Empty;
            txtEndDate.Text = string.Empty;
        }

        protected void cbxAgelglotName_SelectedIndexChanged(object sender, RadComboBoxSelectedIndexChangedEventArgs e)
        {
            // Reads cbxHouseType directly rather than the event arguments, so visibility depends
            // only on the current house type value.
            if (cbxHouseType.SelectedValue == "4")
                RenderRentedHpouseType();
            else
                RenderRentedHpouseTypeNon();
        }
    }
}
