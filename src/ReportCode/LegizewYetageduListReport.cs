/*
 * Builds the rows of a LegizewYetagedu report for an Ethiopian-calendar date range, optionally
 * limited to one department. GetLegizewYetageduListReport converts both bounds to Gregorian
 * DateTime values and picks one of two LoadYetageduAgelgayochList overloads on
 * HRReportsController. It then copies each returned row into a new instance of this same class.
 * Three date columns are turned back into Ethiopian text by ChangeToEthiopian, and the remaining
 * columns are copied as strings by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Globalization;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    public class LegizewYetageduListReport
    {
        #region Properity
        private string _EmployeeName;
        public string EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }
        private string _Department;
        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        private string _SusPendedDate;
        public string SusPendedDate
        {
            get { return _SusPendedDate; }
            set { _SusPendedDate = value; }
        }
        private string _StartDate;
        public string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        private string _ReturningDate;
        public string ReturningDate
        {
            get { return _ReturningDate; }
            set { _ReturningDate = value; }
        }
        private string _ReasonForSuspension;
        public string ReasonForSuspension
        {
            get { return _ReasonForSuspension; }
            set { _ReasonForSuspension = value; }
        }
        private string _AssuredBossName;
        public string AssuredBossName
        {
            get { return _AssuredBossName; }
            set { _AssuredBossName = value; }
        }
        private string _AssuredHRName;
        public string AssuredHRName
        {
            get { return _AssuredHRName; }
            set { _AssuredHRName = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Null or empty input returns an empty string. Any other text is parsed with the current
        /// culture, reformatted as MM/dd/yyyy and passed to DateConverter.ConvertToEthiopian2. A
        /// cell printed as "3/5/2020 12:00:00 AM" reaches the converter as "03/05/2020", while text
        /// that is not a date makes Convert.ToDateTime throw.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter objDate = new DateConverter();
                string greDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return objDate.ConvertToEthiopian2(greDate);
            }
            else
                return "";
        }
        #endregion
        public List<LegizewYetageduListReport> GetLegizewYetageduListReport(int departementId,string startDate,string endDate)
        {
            List<LegizewYetageduListReport> suspendedListReport = new List<LegizewYetageduListReport>();

            LegizewYetageduListReport emSusPendedinfo;
            DateConverter objDate = new DateConverter();
            // This culture object is passed to the parse calls below, so the converter's
            // output is parsed as month/day whatever the server's current culture is.
            IFormatProvider theCultureInfo = new CultureInfo("en-US", true);
            // ConvertToGregorian turns each Ethiopian bound into Gregorian text, which is parsed
            // month-first and then re-read through a string by Convert.ToDateTime. An unparseable
            // startDate or endDate throws before any data is loaded.
            DateTime start = Convert.ToDateTime(DateTime.Parse(objDate.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime end = Convert.ToDateTime(DateTime.Parse(objDate.ConvertToGregorian(endDate), theCultureInfo).ToString());
            DataTable dtSuspendedListreport;
            
            HRReportsController suspendedListReportService = new HRReportsController();
            // A departementId of 0 means every department and calls the overload without an id.
            // Any other value, including a negative one, is passed on as a department filter.
            if (departementId == 0)
            {
                  dtSuspendedListreport = suspendedListReportService.LoadYetageduAgelgayochList(start, end);
                // Both branches map columns identically, so any change to the column layout must
                // be made in both loops.
                for (int i = 0; i < dtSuspendedListreport.Rows.Count; i++)
                {
                    emSusPendedinfo = new LegizewYetageduListReport();
                    emSusPendedinfo.EmployeeName = dtSuspendedListreport.Rows[i].ItemArray[0].ToString();
                    emSusPendedinfo.Department = dtSuspendedListreport.Rows[i].ItemArray[1].ToString();
                    // Columns 2, 3 and 4 are dates; empty cells from DBNull come through as empty
                    // strings rather than errors.
                    emSusPendedinfo.SusPendedDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[2].ToString());
                    emSusPendedinfo.StartDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[3].ToString());
                    emSusPendedinfo.ReturningDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[4].ToString());
                    emSusPendedinfo.ReasonForSuspension = dtSuspendedListreport.Rows[i].ItemArray[5].ToString();
                    // Column 7 is the boss name and column 6 the HR name, the reverse of the order
                    // of the properties.
                    emSusPendedinfo.AssuredBossName = dtSuspendedListreport.Rows[i].ItemArray[7].ToString();
                    emSusPendedinfo.AssuredHRName = dtSuspendedListreport.Rows[i].ItemArray[6].ToString();
                    suspendedListReport.Add(emSusPendedinfo);
                }
            }
            else { 
                 // The filtered overload takes the department id ahead of the date range.
                 dtSuspendedListreport = suspendedListReportService.LoadYetageduAgelgayochList(departementId,start,end);
            for (int i = 0; i < dtSuspendedListreport.Rows.Count; i++)
                {
                    emSusPendedinfo = new LegizewYetageduListReport();
                    emSusPendedinfo.EmployeeName = dtSuspendedListreport.Rows[i].ItemArray[0].ToString();
                    emSusPendedinfo.Department = dtSuspendedListreport.Rows[i].ItemArray[1].ToString();
                    emSusPendedinfo.SusPendedDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[2].ToString());
                    emSusPendedinfo.StartDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[3].ToString());
                    emSusPendedinfo.ReturningDate = ChangeToEthiopian(dtSuspendedListreport.Rows[i].ItemArray[4].ToString());
                    emSusPendedinfo.ReasonForSuspension = dtSuspendedListreport.Rows[i].ItemArray[5].ToString();
                    emSusPendedinfo.AssuredBossName = dtSuspendedListreport.Rows[i].ItemArray[7].ToString();
                    emSusPendedinfo.AssuredHRName = dtSuspendedListreport.Rows[i].ItemArray[6].ToString();
                    suspendedListReport.Add(emSusPendedinfo);
                }
             }
            // An empty table in either branch yields an empty list, never null.
            return suspendedListReport;
        }
    }
}
