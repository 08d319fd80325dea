/*
 * Loads house rows from HouseListReportsController for a date range and turns each row into an
 * instance of this same class for a report to bind to. The caller's start and end dates go through
 * DateConverter.ConvertToGregorian and are parsed as DateTime before the query. Each DataTable row
 * is mapped by column position. The numeric condition code becomes a text label, and the
 * registration date is converted back with ChangeToEthiopian.
 */
namespace ZENNORIA.ReportCode.AssetReortCodes
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Globalization;
    using Telerik.Reporting;
    using Telerik.Reporting.Drawing;
    using ZENNORIA.Report;
    using ZENNORIA.Supporting_Tools;
                
    /// <summary>
    /// One class serves as both the report row (string properties) and the loader that builds the
    /// list of rows.
    /// </summary>
    public class UnRentedHouseInformationListReport
    {

        private String hno;
        public String HouseCode { get { return hno; } set { hno = value; } }

        private String areaC;
        public String AreaInCareMeter { get { return areaC; } set { areaC = value; } }

        private String hcond;
        public String HouseCondition { get { return hcond; } set { hcond = value; } }

        private String rdprice;
        public String RentingDailyPrice { get { return rdprice; } set { rdprice = value; } }

        private String rmprice;
        public String RentingMonthlyPrice { get { return rmprice; } set { rmprice = value; } }

        private String lo;
        public String Location { get { return lo; } set { lo = value; } }

        private String rd;
        public String RegistrationDate { get { return rd; } set { rd = value; } }
        
                
        /// <summary>
        /// Null or empty input returns an empty string. Other input is parsed with the current
        /// culture, reformatted as MM/dd/yyyy and then passed to ConvertToEthiopian2. Text that
        /// cannot be parsed throws a FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            DateConverter dc = new DateConverter();
            string ed = string.Format("{0:MM/dd/yyyy}",Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(ed);
        }

        public List<UnRentedHouseInformationListReport> GetUnRentedHouseInformationListReport(String startDate, String endDate)
        {
            List<UnRentedHouseInformationListReport> report = new List<UnRentedHouseInformationListReport>();
            UnRentedHouseInformationListReport rep;
            DateConverter date = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // The value is parsed with en-US, turned back into text with ToString, and parsed
            // again by Convert.ToDateTime under the current culture.
            DateTime sd = Convert.ToDateTime(DateTime.Parse(date.ConvertToGregorian(startDate), culture).ToString());
            DateTime ed = Convert.ToDateTime(DateTime.Parse(date.ConvertToGregorian(endDate), culture).ToString());

            HouseListReportsController con = new HouseListReportsController();
            DataTable t1 = con.LoadUnRentedHouseInformationListReport(sd,ed);
            // Columns are read by index 0 to 6, so the query's column order must match this
            // mapping.
            for (int i = 0; i < t1.Rows.Count; i++)
            {
                rep = new UnRentedHouseInformationListReport();
                rep.HouseCode = t1.Rows[i].ItemArray[0].ToString();
                rep.AreaInCareMeter = t1.Rows[i].ItemArray[1].ToString();
                // Only "0" and "1" get their own labels. Any other value, including an empty cell,
                // gets the third label.
                if (t1.Rows[i].ItemArray[2].ToString() == "0")
                    rep.HouseCondition = "አዲስ";
                else if (t1.Rows[i].ItemArray[2].ToString() == "1")
                    rep.HouseCondition = "መካከለኛ";
                else
                    rep.HouseCondition = "አሮጌና መታደስ ያለበት";
                rep.RentingDailyPrice = t1.Rows[i].ItemArray[3].ToString();
                rep.RentingMonthlyPrice = t1.Rows[i].ItemArray[4].ToString();
                rep.Location = t1.Rows[i].ItemArray[5].ToString();
                // A DBNull cell becomes "" through ToString, so ChangeToEthiopian returns an empty
                // date.
                rep.RegistrationDate = ChangeToEthiopian(t1.Rows[i].ItemArray[6].ToString());
                report.Add(rep);
            }
            return report;
        }

    }
}
