/*
 * Builds report rows for a date range given in the Ethiopian calendar. The two bounds are
 * converted to Gregorian dates and HRReportsController supplies the table. Each table row becomes
 * one instance of this same class, with an age computed from a date column, a gender label chosen
 * from a code, and the registration date converted back to the Ethiopian calendar.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using Telerik.Web.UI;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Global.DatabaseController;
using ZENNORIA.Report;
using System.Data.SqlClient;
using System.Globalization;

namespace ZENNORIA.ReportCode
{
    public class SebekaGubaeAbaltFamilyListReport
    {
        private string firstName;
        private string fatherName;
        private string maiden;
        private int age;
        private string gender;
        private string placeOfRegistration;
        private string registrationDate;
        private string stateOfGivenOffering;

        public string AbalFullName
        {
            get { return firstName; }
            set { firstName = value; }
        }

        public string FamilyFullName
        {
            get { return fatherName; }
            set { fatherName = value; }
        }

        public string KirstnaSim
        {
            get { return maiden; }
            set { maiden = value; }
        }

        public int Age
        {
            get { return age; }
            set { age = value; }
        }

        public string Gender
        {
            get { return gender; }
            set { gender = value; }
        }

        public string Metedaderia
        {
            get { return placeOfRegistration; }
            set { placeOfRegistration = value; }
        }

        public string RegistrationDate
        {
            get { return registrationDate; }
            set { registrationDate = value; }
        }

        public string Relationship
        {
            get { return stateOfGivenOffering; }
            set { stateOfGivenOffering = value; }
        }

        /// <summary>
        /// Null or empty input gives an empty string; other text is parsed, formatted as MM/dd/yyyy
        /// and passed to ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter dateConverter = new DateConverter();
                string gregorianDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(gregorianDate);
            }
            return "";
        }

        public List<SebekaGubaeAbaltFamilyListReport> GetSebekaGubaeAbaltFamilyListReport(string startDate, string endDate)
        {
            List<SebekaGubaeAbaltFamilyListReport> fdrm = new List<SebekaGubaeAbaltFamilyListReport>();
            SebekaGubaeAbaltFamilyListReport fdrmr;
            DateConverter dcv = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            HRReportsController hrRepCon = new HRReportsController();
            // Each bound goes from Ethiopian text to Gregorian text and is parsed with en-US
            // rules. It is then turned back into a string and parsed again by Convert.ToDateTime
            // under the current culture.
            DateTime sD = Convert.ToDateTime(DateTime.Parse(dcv.ConvertToGregorian(startDate), culture).ToString());
            DateTime eD = Convert.ToDateTime(DateTime.Parse(dcv.ConvertToGregorian(endDate), culture).ToString());
          
            // Columns are read by position: 0 to 2 are names, 3 is the date the age is measured
            // from, 4 is a gender code, 5 is a place, 6 is the registration date and 7 is the
            // relationship.
            DataTable tbl = hrRepCon.LoadSebekaGubaeAbalFamilyListReportt(sD, eD);
            if (tbl.Rows.Count > 0)
            {
                for (int i = 0; i < tbl.Rows.Count; i++)
                {
                    fdrmr = new SebekaGubaeAbaltFamilyListReport();
                    fdrmr.AbalFullName = tbl.Rows[i].ItemArray[0].ToString();
                    fdrmr.FamilyFullName = tbl.Rows[i].ItemArray[1].ToString();
                    fdrmr.KirstnaSim = tbl.Rows[i].ItemArray[2].ToString();
                    DateTime dt = DateTime.UtcNow;
                    // Formatting with the short date pattern and parsing the result back drops the
                    // time of day, so ages are measured from midnight of the current UTC date.
                    dt = Convert.ToDateTime(dt.ToString("d"));
                    // ts is the span from the column 3 date to today, and dt.Subtract(ts) below
                    // gives that date back, so CompletedYears receives the date itself and today.
                    TimeSpan ts = dt.Subtract(Convert.ToDateTime(tbl.Rows[i].ItemArray[3].ToString()));

                    // Completed calendar years between the birth date and the current date, so a
                    // member of twenty years and seven months shows as 20.
                    fdrmr.Age = DateConverter.CompletedYears(dt.Subtract(ts), dt);
                    // Only the exact text "1" selects the first label; any other value, including
                    // an empty column, gives the second.
                    if (tbl.Rows[i].ItemArray[4].ToString()=="1")
                        fdrmr.Gender = "ሴት";
                    else
                        fdrmr.Gender = "ወንድ";
                    fdrmr.Metedaderia = tbl.Rows[i].ItemArray[5].ToString();
                    fdrmr.RegistrationDate =ChangeToEthiopian( tbl.Rows[i].ItemArray[6].ToString());
                    fdrmr.Relationship = tbl.Rows[i].ItemArray[7].ToString();

                    // An empty result table returns an empty list, not null.
                    fdrm.Add(fdrmr);
                }
            }
            return fdrm;
        }
    }
}
