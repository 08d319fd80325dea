/*
 * Builds the rows of a report of members registered between two dates.
 * GetSebekaGubaeAbalatListReport converts the Ethiopian-calendar bounds to DateTime and loads rows
 * through HRReportsController. Each row fills a new SebekaGubaeAbalatListReport with an age from
 * the birth date, a gender label from its code, and a registration date converted back to the
 * Ethiopian calendar. Phone numbers come from a separate SebekaGubaeAbalInformationController
 * query for each member, so every listed member costs one extra query.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;
using ZENNORIA.Supporting_Tools;
using System.Globalization;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    public class SebekaGubaeAbalatListReport
    {
        public string FullName { get; set; }
        public string KirstnaSim { get; set; }
        public int Age { get; set; }
        public string Gender { get; set; }
        public string Phone { get; set; }
        public string Adress { get; set; }
        public string RegistrationDate { get; set; }
        public string Metedaderia { get; set; }

        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the value is parsed in the current
        /// culture, formatted month/day/year, and converted by ConvertToEthiopian2.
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

        public List<SebekaGubaeAbalatListReport> GetSebekaGubaeAbalatListReport(string startDate, string endDate)
        {

            List<SebekaGubaeAbalatListReport> obj = new List<SebekaGubaeAbalatListReport>();
            SebekaGubaeAbalatListReport newObj;
            DateConverter dateConverter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            HRReportsController controler = new HRReportsController();

            // The converter's Gregorian string is parsed with en-US rules, then formatted and
            // parsed again with the current culture.
            DateTime StartDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(startDate), provider).ToString());
            DateTime EndDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(endDate), provider).ToString());
            DataTable myTable = controler.LoadSebekaGubaeAbalListReportt(StartDate,EndDate);
            // If no rows come back, the result is an empty list.
            if (myTable.Rows.Count > 0)
            {
                for (int i = 0; i < myTable.Rows.Count; i++)
                {
                    newObj = new SebekaGubaeAbalatListReport();
                    newObj.FullName = myTable.Rows[i].ItemArray[0].ToString();
                    newObj.KirstnaSim = myTable.Rows[i].ItemArray[1].ToString();
                    DateTime TodayDate = DateTime.UtcNow;             /*To Get The Current Time*/
                    // Formatting with the short date pattern and parsing back drops the time of
                    // day from today.
                    TodayDate = Convert.ToDateTime(TodayDate.ToString("d"));
                    // Subtracting this span from today again recovers the birth date from column
                    // 2, which CompletedYears receives.
                    TimeSpan AgeDifference = TodayDate.Subtract(Convert.ToDateTime(myTable.Rows[i].ItemArray[2].ToString()));
                    // Completed calendar years between the birth date and today, so a member of
                    // twenty years and seven months shows as 20.
                    newObj.Age = DateConverter.CompletedYears(TodayDate.Subtract(AgeDifference), TodayDate);

                    // Only the code "1" gives the first label. Any other value, including an empty
                    // one, gives the second.
                    if (myTable.Rows[i].ItemArray[3].ToString() == "1")
                        newObj.Gender = "ሴት";
                    else
                        newObj.Gender = "ወንድ";
                    newObj.Metedaderia = myTable.Rows[i].ItemArray[4].ToString();
                    newObj.Adress = myTable.Rows[i].ItemArray[5].ToString();
                    newObj.RegistrationDate = ChangeToEthiopian(myTable.Rows[i].ItemArray[6].ToString());
                    //Add phone number to the list
                    SebekaGubaeAbalInformationController sebekaController = new SebekaGubaeAbalInformationController();
                    // Column 7 is the member id and must be numeric; an empty value makes
                    // Convert.ToInt32 throw.
                    DataTable Phones = sebekaController.GetPhoneAddress(Convert.ToInt32(myTable.Rows[i].ItemArray[7].ToString()));
                    string PhoneValue = "";
                    if (Phones.Rows.Count > 0)
                    {
                        for (int j = 0; j < Phones.Rows.Count; j++)
                        {
                            // Numbers are appended in row order with nothing between them, so rows
                            // "A" and "B" give "AB". With no rows, Phone is empty.
                            PhoneValue = PhoneValue + Phones.Rows[j].ItemArray[0].ToString();
                        }
                    }
                    newObj.Phone = PhoneValue;
                    obj.Add(newObj);
                }
            }
            return obj;
        }
    }
}
