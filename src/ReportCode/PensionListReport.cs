/*
 * Builds the rows of a pension list report. GetPensionListReport converts two Ethiopian date
 * strings to DateTime bounds, loads a DataTable from HRReportsController, and copies each row into
 * a new PensionListReport, so the same class serves as row type and loader. Department numbers are
 * turned into text through AgelglotZerfController, and leave dates are shown in Ethiopian form via
 * ChangeToEthiopian.
 */
using System.Collections.Generic;
using ZENNORIA.RegistrationController;
using System.Data;
using ZENNORIA.Report;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System;
using ZENNORIA.Supporting_Tools;
using System.Globalization;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// Summary description for PensionListReport.
    /// </summary>
    public class PensionListReport
    {
        public string EmployeeName { get; set; }
        public string Department { get; set; }
        public string LeftDate { get; set; }
        public string AssuredBossName { get; set; }
        public string AssuredHRName { get; set; }

        /// <summary>
        /// Empty or null input returns an empty string rather than throwing. Other text must parse
        /// with Convert.ToDateTime under the current culture.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            
                if (date == null || date.Equals(""))
                    return "";
                else
                {
                    DateConverter dateConverter = new DateConverter();
                    // Formatted with the invariant culture so "/" stays a slash.
                    // ConvertToEthiopian2 splits only on '/', ' ' and ':'.
                    string gcDate = string.Format(CultureInfo.InvariantCulture, "{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                    return dateConverter.ConvertToEthiopian2(gcDate);
                }           
        }
        public List<PensionListReport> GetPensionListReport(int departementId,string startDate,string endDate)
        {
            List<PensionListReport> pensionList = new List<PensionListReport>();
            PensionListReport pensionDetail;
            DateConverter dateconverter = new DateConverter();
            IFormatProvider TheDate = new System.Globalization.CultureInfo("en-US", true);
            // ConvertToGregorian returns "M/d/yyyy", which is parsed here with the en-US
            // format provider.
            DateTime StartDate = Convert.ToDateTime(DateTime.Parse(dateconverter.ConvertToGregorian(startDate), TheDate).ToString());
            // The end bound is converted the same way. A month name not found in DateConverter's
            // table makes ConvertToGregorian return an empty string, which DateTime.Parse rejects
            // with a FormatException.
            DateTime EndDate = Convert.ToDateTime(DateTime.Parse(dateconverter.ConvertToGregorian(endDate), TheDate).ToString());
            
            DataTable dt;
            HRReportsController HRreport = new HRReportsController();
            AgelglotZerfController agelglotController = new AgelglotZerfController();
            
            // A departementId of 0 calls the overload that takes only the dates, and any other
            // value is passed on as a department filter. The two loops map columns identically, so
            // a column change must be made in both.
            if (departementId == 0)
            {
                dt = HRreport.LoadTureegnaAgelgayochList(StartDate, EndDate);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pensionDetail = new PensionListReport();
                    pensionDetail.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    // Column 1 must hold an integer as text. Convert.ToInt32 throws a
                    // FormatException on an empty or non-numeric cell, which ends the whole report
                    // load.
                    pensionDetail.Department = agelglotController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                    pensionDetail.LeftDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    // Column 4 feeds AssuredBossName and column 3 feeds AssuredHRName, the reverse
                    // of the property order.
                    pensionDetail.AssuredBossName = dt.Rows[i].ItemArray[4].ToString();
                    pensionDetail.AssuredHRName = dt.Rows[i].ItemArray[3].ToString();
                    pensionList.Add(pensionDetail);
                }
            }
            else
            {
                dt = HRreport.LoadTureegnaAgelgayochList(departementId, StartDate, EndDate);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    pensionDetail = new PensionListReport();
                    pensionDetail.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    pensionDetail.Department = agelglotController.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                    pensionDetail.LeftDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    pensionDetail.AssuredBossName = dt.Rows[i].ItemArray[4].ToString();
                    pensionDetail.AssuredHRName = dt.Rows[i].ItemArray[3].ToString();
                    pensionList.Add(pensionDetail);
                }
            }
            // An empty table yields an empty list, never null.
            return pensionList;
        }
    }
}
