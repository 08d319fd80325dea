/*
 * Builds the rows of a reference list report for a date range. GetAgelgayReferenceListReport turns
 * the two input dates into DateTime values through DateConverter and asks HRReportsController for
 * the matching rows. It then copies each row by column position into a new instance of this same
 * class, so the class is both the row type and the loader. ChangeToEthiopian reformats stored
 * dates for display through DateConverter.ConvertToEthiopian2.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    public class AgelgayReferenceListReport
    {
        public string EmployeeName { get; set; }
        public string ReferenceName { get; set; }
        public string ReferenceMetedadria { get; set; }
        public int ReferenceAge { get; set; }
        public string RegistrationDate { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }

        /// <summary>
        /// Returns an empty string for null or empty input; otherwise it parses the value with
        /// Convert.ToDateTime, rewrites it as MM/dd/yyyy and passes it to ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(String date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string dte = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(dte);
        }

        public List<AgelgayReferenceListReport> GetAgelgayReferenceListReport(string startDate, string endDate)
        {
            List<AgelgayReferenceListReport> allEmployeeRef = new List<AgelgayReferenceListReport>();
            AgelgayReferenceListReport aReference;
            DateConverter dateConverter = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            HRReportsController controller = new HRReportsController();
            DateTime startG;
            DateTime endG;
            DataTable data;
            // Each input date goes through ConvertToGregorian and is then parsed with the en-US
            // culture, so the converter's output is read month first.
            startG = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(startDate), culture).ToString());
            endG = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(endDate), culture).ToString());
            data = controller.LoadReferenceListReport(startG, endG);
            // Adds one report row per table row, in the order the controller returns them; an
            // empty table gives an empty list.
            for (int i = 0; i < data.Rows.Count; ++i)
            {
                aReference = new AgelgayReferenceListReport();
                aReference.EmployeeName = data.Rows[i].ItemArray[0].ToString();
                aReference.ReferenceName = data.Rows[i].ItemArray[1].ToString();
                aReference.ReferenceMetedadria = data.Rows[i].ItemArray[2].ToString();
                // Age is the completed calendar years between the birth date and today, so twenty
                // years and seven months gives 20.
                aReference.ReferenceAge = DateConverter.CompletedYears(Convert.ToDateTime(data.Rows[i].ItemArray[3].ToString()), DateTime.UtcNow);
                // A database null in the registration column becomes an empty string through
                // ToString, so ChangeToEthiopian returns an empty date instead of trying to parse
                // it.
                aReference.RegistrationDate = ChangeToEthiopian(data.Rows[i].ItemArray[4].ToString());
                aReference.Phone = data.Rows[i].ItemArray[5].ToString();
                aReference.Address = data.Rows[i].ItemArray[6].ToString();
                allEmployeeRef.Add(aReference);
            }
            return allEmployeeRef;
        }
    }
}
