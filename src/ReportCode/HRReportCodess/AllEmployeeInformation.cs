/*
 * Builds the employee list report for a date range: two Ethiopian-calendar dates become Gregorian
 * bounds, HRReportsController supplies a DataTable, and each row is copied by column position into
 * a new AllEmployeeInformation. Recruitment dates go back to Ethiopian text, salaries are parsed
 * as decimals, and the status code in column 4 is mapped to a fixed label. The two branches handle
 * unmatched status codes differently.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using ZENNORIA.RegistrationControllers;
using System.Data;
using ZENNORIA.Report;
using ZENNORIA.Supporting_Tools;
namespace ZENNORIA.ReportCode.HRReportCodess
{
    public class AllEmployeeInformation
    {
        public string EmployeeName { get; set; }
        public string RecurimentDate { get; set; }
        public decimal Salary { get; set; }
        public string Department { get; set; }
        public string ActivnessStatus { get; set; }
        /// <summary>
        /// Returns "" on null or empty input. Otherwise it parses with the current culture and
        /// sends MM/dd/yyyy text to ConvertToEthiopian2; for example, "2010-09-01" is first turned
        /// into "09/01/2010".
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter objDateConverter = new DateConverter();
            string dfg = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return objDateConverter.ConvertToEthiopian2(dfg);
        }
        public List<AllEmployeeInformation> GetAllEmployeeInformation(int departementId, string startDate, string lastDate)
        {
            List<AllEmployeeInformation> allEmpList = new List<AllEmployeeInformation>();
            AllEmployeeInformation allEmp;
            DataTable dt;
            DateConverter objDateConverter = new DateConverter();
            IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
            HRReportsController objAllEmp = new HRReportsController();
            // The Gregorian text from ConvertToGregorian is parsed with en-US rules and then
            // round-tripped through the current culture by ToString and Convert.ToDateTime.
            DateTime strt = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime last = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(lastDate), theCultureInfo).ToString());
            // An id of 0 loads every department; any other value is passed to the
            // department-filtered overloads.
            if (departementId == 0)
            {
                dt = objAllEmp.LoadAllEmploryeeListReportWithTme(strt, last);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    allEmp = new AllEmployeeInformation();
                    allEmp.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    // An empty recruitment date leaves RecurimentDate null instead of the "" that
                    // ChangeToEthiopian would return.
                    if (dt.Rows[i].ItemArray[1].ToString() != "")
                        allEmp.RecurimentDate = ChangeToEthiopian(dt.Rows[i].ItemArray[1].ToString());
                    // An empty salary cell leaves Salary at 0. A non-numeric one makes
                    // Convert.ToDecimal throw, and parsing follows the current culture.
                    if (dt.Rows[i].ItemArray[2].ToString() != "")
                        allEmp.Salary = Convert.ToDecimal(dt.Rows[i].ItemArray[2].ToString());
                    allEmp.Department = dt.Rows[i].ItemArray[3].ToString();
                    // Codes 1 to 7 each map to a fixed label; any other code, or an empty cell,
                    // leaves ActivnessStatus null.
                    if (dt.Rows[i].ItemArray[4].ToString() == "1") allEmp.ActivnessStatus = " ስራ ገበታቸው ላይ የሚገኙ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "2") allEmp.ActivnessStatus = "ዓመት እረፍት ላይ ያሉ ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "3") allEmp.ActivnessStatus = "ለጊዜው የታገዱ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "4") allEmp.ActivnessStatus = "የተሰናበቱ/የተቀየሩ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "5") allEmp.ActivnessStatus = "ጡረታ የወጡ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "6") allEmp.ActivnessStatus = "በሞት የተለዩ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "7") allEmp.ActivnessStatus = "የተወከሉ ";
                    allEmpList.Add(allEmp);
                }
            }
            else
            {
                    dt = objAllEmp.LoadEmploryeeListReportWithDepartment(departementId, strt, last);
                dt = objAllEmp.LoadAllEmploryeeListReportWithTme(departementId, strt, last);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    allEmp = new AllEmployeeInformation();
                    allEmp.EmployeeName = dt.Rows[i].ItemArray[0].ToString();
                    if (dt.Rows[i].ItemArray[1].ToString() != "")
                        allEmp.RecurimentDate = ChangeToEthiopian(dt.Rows[i].ItemArray[1].ToString());
                    if (dt.Rows[i].ItemArray[2].ToString() != "")
                        allEmp.Salary = Convert.ToDecimal(dt.Rows[i].ItemArray[2].ToString());
                    allEmp.Department = dt.Rows[i].ItemArray[3].ToString();
                    // Here only codes 2 to 7 are matched. Every other value, including 1 and an
                    // empty cell, falls to the final else label, so in this branch ActivnessStatus
                    // is never null.
                    if (dt.Rows[i].ItemArray[4].ToString() == "2") allEmp.ActivnessStatus = "ዓመት እረፍት ላየ ያሉገኙ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "3") allEmp.ActivnessStatus = "ለጊዜው የታገዱ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "4") allEmp.ActivnessStatus = "የተሰናበቱ/የተቀየሩ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "5") allEmp.ActivnessStatus = "ጡረታ የወጡ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "6") allEmp.ActivnessStatus = "በሞት የተለዩ";
                    else if (dt.Rows[i].ItemArray[4].ToString() == "7") allEmp.ActivnessStatus = "የተወከሉ ";
                    else allEmp.ActivnessStatus = " ስራ ገበታቸው ላይ የሚገኙ";
                    allEmpList.Add(allEmp);
                }
            }
            // Returns an empty list when the table has no rows.
            return allEmpList;
        }
    }
}
