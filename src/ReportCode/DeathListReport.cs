/*
 * Builds the death list report: two Ethiopian-calendar dates become a Gregorian range,
 * HRReportsController.LoadDeathList returns the matching rows, and each row is copied by column
 * position into a new DeathListReport. The class is both the row type and the loader. Only the
 * death date is converted back to Ethiopian text; department and reason are copied as stored.
 */
using System;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Data;
using ZENNORIA.Report;
using System.Collections.Generic;
using ZENNORIA.Supporting_Tools;
using System.Globalization;

namespace ZENNORIA.ReportCode
{
    public class DeathListReport
    {
        public string EmployeeName { get; set; }
        public string Department { get; set; }
        public string DeathDate { get; set; }
        public string ReasonForDeath { get; set; }
        public string AssuredBossName { get; set; }
        public string AssuredHRName { get; set; }
        /// <summary>
        /// Returns "" for null or empty text. Other text is parsed with the current culture and
        /// handed to ConvertToEthiopian2 as MM/dd/yyyy, for example "2016-11-20" as "11/20/2016".
        /// Text that cannot be parsed throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter objDateConverter = new DateConverter();
            string dfg = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return objDateConverter.ConvertToEthiopian2(dfg);
        }
        public List<DeathListReport> GetDeathListReport(int departementId, string startDate, string endDate)
        {
            List<DeathListReport> deathList = new List<DeathListReport>();
            DeathListReport deth;
            DateConverter objDateConverter = new DateConverter();
            IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
            // ConvertToGregorian's text is parsed with en-US rules, then ToString and
            // Convert.ToDateTime pass it once more through the current culture.
            DateTime start_Dat = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime end_Dat = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(endDate), theCultureInfo).ToString());
            DataTable dt;
            HRReportsController objDeathList = new HRReportsController();
            // Zero means every department and calls the overload without an id; any other value
            // filters the rows by that id.
            if (departementId == 0)
            {
                dt = objDeathList.LoadDeathList(start_Dat, end_Dat);
                // An empty table yields an empty list, not null.
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deth = new DeathListReport();
                    deth.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    deth.Department = dt.Rows[i].ItemArray[1].ToString();
                    deth.DeathDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    deth.ReasonForDeath = dt.Rows[i].ItemArray[3].ToString();
                    // Column 5 holds the boss name and column 4 the HR name, the same in both
                    // branches.
                    deth.AssuredBossName = dt.Rows[i].ItemArray[5].ToString();
                    deth.AssuredHRName = dt.Rows[i].ItemArray[4].ToString();
                    deathList.Add(deth);
                }
            }
            else
            {
                dt = objDeathList.LoadDeathList(departementId, start_Dat, end_Dat);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    deth = new DeathListReport();
                    deth.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    deth.Department = dt.Rows[i].ItemArray[1].ToString();
                    deth.DeathDate = ChangeToEthiopian(dt.Rows[i].ItemArray[2].ToString());
                    deth.ReasonForDeath = dt.Rows[i].ItemArray[3].ToString();
                    deth.AssuredBossName = dt.Rows[i].ItemArray[5].ToString();
                    deth.AssuredHRName = dt.Rows[i].ItemArray[4].ToString();
                    deathList.Add(deth);
                }
            }
            return deathList;
        }
    }
}
