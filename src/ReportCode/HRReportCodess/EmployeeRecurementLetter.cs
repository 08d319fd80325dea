/*
 * Gathers the fields of one employee's letter. GetEmployeeRecurementLetter loads the employee's
 * data by id through HRReportsController and copies the first row into a new
 * EmployeeRecurementLetter. Along the way it converts the recruitment date to the Ethiopian
 * calendar and resolves the two person ids in columns 6 and 7 to full names through
 * AgelgayInformationController.
 */
using System;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Report;
using System.Data;
using System.Globalization;

namespace ZENNORIA.ReportCode.HRReportCodess
{
    public class EmployeeRecurementLetter
    {
        public string MenfesawiMeareg { get; set; }
        public string AlemawiMeareg { get; set; }
        public string EmployeeName { get; set; }
        public string RecurimentDate { get; set; }
        public string Salary { get; set; }
        public string Department { get; set; }
        public string BossName { get; set; }
        public string HRName { get; set; }

        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            else
            {
                DateConverter dateConverter = new DateConverter();
                string tempGregDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(tempGregDate);
            }
        }

        public EmployeeRecurementLetter GetEmployeeRecurementLetter(int employeeId,string date)
        {
            EmployeeRecurementLetter newObj;
            newObj = newObj = new EmployeeRecurementLetter();
            DateConverter dateConverter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            HRReportsController controler = new HRReportsController();

            DateTime Date = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(date), provider).ToString());
            DataTable myTable = controler.LoadEmployeInformationForLetter(employeeId);
            // With no rows, the returned object has every property null; the method returns an
            // object either way.
            if (myTable.Rows.Count > 0)
            {
                // Only row 0 is read, and any further rows are ignored.
                newObj.MenfesawiMeareg = myTable.Rows[0].ItemArray[0].ToString();
                newObj.AlemawiMeareg = myTable.Rows[0].ItemArray[1].ToString();
                newObj.EmployeeName = myTable.Rows[0].ItemArray[2].ToString();
                // An empty recruitment date leaves RecurimentDate null rather than an empty
                // string.
                if (myTable.Rows[0].ItemArray[3].ToString() != "")
                    newObj.RecurimentDate = ChangeToEthiopian(myTable.Rows[0].ItemArray[3].ToString());
                newObj.Salary = myTable.Rows[0].ItemArray[4].ToString();
                newObj.Department = myTable.Rows[0].ItemArray[5].ToString();
                // Column 6 holds a numeric person id. An empty value sets BossName to an empty
                // string without a lookup, while a non-numeric value makes Convert.ToInt32 throw.
                if (myTable.Rows[0].ItemArray[6].ToString() != "")
                {
                    AgelgayInformationController agelgayController = new AgelgayInformationController();
                    newObj.BossName = agelgayController.GetFullNameById(Convert.ToInt32(myTable.Rows[0].ItemArray[6].ToString()));
                }
                else
                    newObj.BossName = "";
                // Column 7 follows the same rule for the HR person's name.
                if (myTable.Rows[0].ItemArray[7].ToString() != "")
                {
                    AgelgayInformationController agelgayController = new AgelgayInformationController();
                    newObj.HRName = agelgayController.GetFullNameById(Convert.ToInt32(myTable.Rows[0].ItemArray[7].ToString()));
                }
                else
                    newObj.HRName = "";

            }
            return newObj;
        }
    }
}
