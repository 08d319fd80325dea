/*
 * Builds the rows of a report of family members registered between two dates. GetAgelgayFamilyList
 * converts the two Ethiopian-calendar bounds to DateTime and loads matching rows through
 * HRReportsController. Each row is mapped into a new AgelgayFamilyListReport: the gender code
 * becomes a label, the birth date becomes an age, and the registration date goes back to the
 * Ethiopian calendar. Each instance is one report row; the method fills new instances, never the
 * one it is called on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;
using System.Globalization;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Report;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.ReportCode
{
    public class AgelgayFamilyListReport
    {
        public string EmployeeName { get; set; }
        public string FamilyFullName { get; set; }
        public string FamilyRelationship { get; set; }
        public string Gender { get; set; }
        public int Age { get; set; }
        public string Metedaderia { get; set; }
        public string RegistrationDate { get; set; }

        /// <summary>
        /// Null or empty input returns an empty string without calling the converter. Any other
        /// value is parsed as a date in the current culture, formatted month/day/year, and passed
        /// to ConvertToEthiopian2.
        /// </summary>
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

        public List<AgelgayFamilyListReport> GetAgelgayFamilyList(string startDate, string endDate)
        {

            List<AgelgayFamilyListReport> obj = new List<AgelgayFamilyListReport>();
            AgelgayFamilyListReport newObj;
            DateConverter dateConverter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            HRReportsController controler = new HRReportsController();

            // The Gregorian string from the converter is parsed with en-US rules, then formatted
            // and parsed again with the current culture before reaching LoadAgelgayFamilyList.
            DateTime StartDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(startDate), provider).ToString());
            DateTime EndDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(endDate), provider).ToString());
            DataTable myTable = controler.LoadAgelgayFamilyList(StartDate,EndDate);
            // If no rows come back, the result is an empty list, not null.
            if (myTable.Rows.Count > 0)
            {
                AgelgayInformationController agelgayController = new AgelgayInformationController();
                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    newObj = new AgelgayFamilyListReport();
                    newObj.EmployeeName = myTable.Rows[i].ItemArray[0].ToString();
                    newObj.FamilyFullName = myTable.Rows[i].ItemArray[1].ToString();
                    // Only the code "0" gives the first label. Any other value, including the
                    // empty string from a database null, gives the second.
                    if (myTable.Rows[i].ItemArray[2].ToString() == "0")
                        newObj.Gender = "ሴት";
                    else
                        newObj.Gender = "ወንድ";

                    DateTime TodayDate = DateTime.UtcNow;             /*To Get The Current Time*/
                    // Formatting with the short date pattern and parsing back drops the time of
                    // day, so today is taken as midnight.
                    TodayDate = Convert.ToDateTime(TodayDate.ToString("d"));
                    // Subtracting this span from today again gives back the birth date from column
                    // 3, and that is the first argument CompletedYears receives.
                    TimeSpan AgeDifference = TodayDate.Subtract(Convert.ToDateTime(myTable.Rows[i].ItemArray[3].ToString()));
                    // Age is the completed calendar years between the birth date and today, so ten
                    // years and seven months gives 10.
                    newObj.Age = DateConverter.CompletedYears(TodayDate.Subtract(AgeDifference), TodayDate);
                    newObj.FamilyRelationship = myTable.Rows[i].ItemArray[4].ToString();
                    newObj.Metedaderia = myTable.Rows[i].ItemArray[5].ToString();
                    // An empty registration date stays an empty string.
                    newObj.RegistrationDate = ChangeToEthiopian(myTable.Rows[i].ItemArray[6].ToString());
                    obj.Add(newObj);
                }
            }
            return obj;
        }
    }
}
