/*
 * Builds annual leave report rows: two Ethiopian-calendar date strings become a Gregorian range,
 * HRReportsController returns a DataTable for that range, and each row is copied by column
 * position into a new AnnualLeaveReportsList. The class serves both as the row type and as the
 * loader, so an empty instance is created just to call GetAnnualLeaveReportsList. Stored dates go
 * back to Ethiopian text through ChangeToEthiopian, and AgelglotZerfController turns the
 * department code into text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using ZENNORIA.Report;
using System.Data;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationController;
namespace ZENNORIA.ReportCode
{
    public class AnnualLeaveReportsList
    {
        public string EmployeeName { get; set; }
        public string Department { get; set; }
        public string LefttDate { get; set; }
        public string ReturningDate { get; set; }
        public string ConfirmationDate { get; set; }
        public int NumburOfRemaingDays { get; set; }
        public string AssuredBossName { get; set; }
        public string AssuredHRName { get; set; }
        /// <summary>
        /// Returns "" for null or empty input, so DBNull cells (whose ToString is empty) print
        /// blank. Any other text is parsed with the current culture, reformatted as MM/dd/yyyy (for
        /// example "2015-03-04" becomes "03/04/2015") and passed to ConvertToEthiopian2. Text that
        /// cannot be parsed throws FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter objDateConverter = new DateConverter();
            string dfg = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return objDateConverter.ConvertToEthiopian2(dfg);
        }
        public List<AnnualLeaveReportsList> GetAnnualLeaveReportsList(int departementId, string startDate, string lastDate)
        {
            List<AnnualLeaveReportsList> annualLeaveList = new List<AnnualLeaveReportsList>();
            AnnualLeaveReportsList annl;
            DateConverter objDateConverter = new DateConverter();
            IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
            HRReportsController objAnnual = new HRReportsController();
            AgelglotZerfController objTema = new AgelglotZerfController();
            // ConvertToGregorian's text is parsed with en-US rules, then ToString and
            // Convert.ToDateTime carry the value once more through the current culture.
            DateTime strt = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime last = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(lastDate), theCultureInfo).ToString());
            DataTable dt;
            // A department id of 0 selects the overload with no department filter; any other value
            // is passed on so that only that department's rows are loaded.
            if (departementId == 0)
            {
                dt = objAnnual.LoadAnnuaLeaveListReport(strt, last);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    annl = new AnnualLeaveReportsList();
                    annl.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    // Column 1 must hold an integer code; an empty or non-numeric cell makes
                    // Convert.ToInt32 throw, and then no list is returned at all.
                    annl.Department = objTema.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                    annl.LefttDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    annl.ReturningDate = ChangeToEthiopian(dt.Rows[i].ItemArray[3].ToString());
                    // Because the cell goes through ToString first, an empty (DBNull)
                    // remaining-days cell throws here rather than reading as zero.
                    annl.NumburOfRemaingDays = Convert.ToInt32(dt.Rows[i].ItemArray[4].ToString());
                    annl.ConfirmationDate = ChangeToEthiopian(dt.Rows[i].ItemArray[5].ToString());
                    // In this branch column 6 fills AssuredHRName and column 7 fills
                    // AssuredBossName.
                    annl.AssuredHRName = dt.Rows[i].ItemArray[6].ToString();
                    annl.AssuredBossName = dt.Rows[i].ItemArray[7].ToString();
                    annualLeaveList.Add(annl);
                }
            }
            else
            {
                dt = objAnnual.LoadAnnuaLeaveListReport(departementId, strt, last);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    annl = new AnnualLeaveReportsList();
                    annl.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    annl.Department = objTema.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[1].ToString()));
                    annl.LefttDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    annl.ReturningDate = ChangeToEthiopian(dt.Rows[i].ItemArray[3].ToString());
                    annl.NumburOfRemaingDays = Convert.ToInt32(dt.Rows[i].ItemArray[4].ToString());
                    annl.ConfirmationDate = ChangeToEthiopian(dt.Rows[i].ItemArray[5].ToString());
                    // In this branch column 6 fills AssuredBossName and column 7 fills
                    // AssuredHRName.
                    annl.AssuredBossName = dt.Rows[i].ItemArray[6].ToString();
                    annl.AssuredHRName = dt.Rows[i].ItemArray[7].ToString();
                    annualLeaveList.Add(annl);
                }
            }
            return annualLeaveList;
        }
    }
}
