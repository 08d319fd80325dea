/*
 * Serves both as one row of a payment list report and as the loader that builds those rows.
 * GetGebiListReport turns Ethiopian start and end dates into Gregorian DateTime values and asks
 * FinanceReportController for either all payment types or one type in that range. It then maps
 * each returned row's eight columns onto a new instance, converting the payment date back to
 * Ethiopian text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.Supporting_Tools;
using System.Globalization;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode.Finance
{
    public class GebiListReport
    {
        public string payementType{get;set;}
        public string PayerFullName { set; get; }
        public string KirstnaSim { set; get; }
        public string PayerPhoneNumber { set; get; }
        public decimal Amount { set; get; }
        public string payementDate { set; get; }
        public string Description { set; get; }
        public string FinanaceName { set; get; }

        /// <summary>
        /// Has no try/catch, unlike the page helpers of the same name: null or empty input gives an
        /// empty string, but an unparsable date throws to the caller and aborts the whole report.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            DateConverter dc = new DateConverter();
            string CustomDate1 = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return dc.ConvertToEthiopian2(CustomDate1);
        }

        public List<GebiListReport> GetGebiListReport(int typeId, string startDate, string endDate)
        {
            List<GebiListReport> gebiListReports = new List<GebiListReport>();
            GebiListReport gebiListReport;
            DataTable com;
            DateConverter dc = new DateConverter();
            // Makes DateTime.Parse read ConvertToGregorian's output with US conventions whatever
            // the server culture is; the result is then printed and reparsed with the current
            // culture.
            CultureInfo provider = new CultureInfo("en-US", true);
            var convertedStartDate = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), provider).ToString());
            var convertedEndDate = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), provider).ToString());

            FinanceReportController financeReportController = new FinanceReportController();

            // A typeId of 0 selects the overload without a type filter, covering every payment
            // type in the range, and any other value is passed through as the filter.
            if (typeId == 0)
            {
                com = financeReportController.LoaGebiListReport(convertedStartDate, convertedEndDate);
                for (int ko = 0; ko < com.Rows.Count; ko++)
                {
                    gebiListReport = new GebiListReport();
                    gebiListReport.payementType = com.Rows[ko].ItemArray[0].ToString();
                    gebiListReport.PayerFullName = com.Rows[ko].ItemArray[1].ToString();
                    gebiListReport.KirstnaSim = com.Rows[ko].ItemArray[2].ToString();
                    gebiListReport.PayerPhoneNumber = com.Rows[ko].ItemArray[3].ToString();
                    // An empty amount cell, including DBNull, whose ToString is empty, leaves
                    // Amount at its default of 0 instead of reaching Convert.ToDecimal.
                    if (!string.IsNullOrEmpty(com.Rows[ko].ItemArray[4].ToString()))
                        gebiListReport.Amount = Convert.ToDecimal(com.Rows[ko].ItemArray[4].ToString());
                    // Column 5 comes back as a Gregorian value and is stored as Ethiopian text for
                    // display.
                    gebiListReport.payementDate = ChangeToEthiopian(com.Rows[ko].ItemArray[5].ToString());
                    gebiListReport.Description = com.Rows[ko].ItemArray[6].ToString();
                    gebiListReport.FinanaceName = com.Rows[ko].ItemArray[7].ToString();
                    gebiListReports.Add(gebiListReport);
                }
            }
            else
            {
                // Uses the same column mapping as the unfiltered branch; only the row source is
                // restricted by typeId.
                com = financeReportController.LoaGebiListReport(typeId, convertedStartDate, convertedEndDate);
                for (int ko = 0; ko < com.Rows.Count; ko++)
                {
                    gebiListReport = new GebiListReport();
                    gebiListReport.payementType = com.Rows[ko].ItemArray[0].ToString();
                    gebiListReport.PayerFullName = com.Rows[ko].ItemArray[1].ToString();
                    gebiListReport.KirstnaSim = com.Rows[ko].ItemArray[2].ToString();
                    gebiListReport.PayerPhoneNumber = com.Rows[ko].ItemArray[3].ToString();
                    if (!string.IsNullOrEmpty(com.Rows[ko].ItemArray[4].ToString()))
                        gebiListReport.Amount = Convert.ToDecimal(com.Rows[ko].ItemArray[4].ToString());
                    gebiListReport.payementDate = ChangeToEthiopian(com.Rows[ko].ItemArray[5].ToString());
                    gebiListReport.Description = com.Rows[ko].ItemArray[6].ToString();
                    gebiListReport.FinanaceName = com.Rows[ko].ItemArray[7].ToString();
                    gebiListReports.Add(gebiListReport);
                }
            }
            // Rows keep the controller's order, and an empty table yields an empty list, never
            // null.
            return gebiListReports;
        }
    }
}
