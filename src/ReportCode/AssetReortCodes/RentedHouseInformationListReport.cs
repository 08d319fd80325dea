/*
 * Builds the rows of a rented-house report for a date range given as Ethiopian-calendar text.
 * GetRentedHouseInformationListReport converts both bounds to Gregorian DateTime values, gets a
 * DataTable from HouseListReportsController, and copies each row into a new instance of this same
 * class, so the class is both the report row and its loader. Every field is stored as a string for
 * display, and the renting date is turned back into Ethiopian form through ChangeToEthiopian.
 * Columns are read by position, so the query's column order is part of the contract.
 */
using System;
using System.Collections.Generic;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;
using System.Globalization;
using ZENNORIA.Report;
namespace ZENNORIA.ReportCode.AssetReortCodes
{
    public class RentedHouseInformationListReport
    {
        #region Properity
        private string _HouseCode;
        public string HouseCode
        {
            get { return _HouseCode; }
            set { _HouseCode = value; }
        }
        private string _AreaInCareMeter;
        public string AreaInCareMeter
        {
            get { return _AreaInCareMeter; }
            set { _AreaInCareMeter = value; }
        }
        private string _RentingDailyPrice;
        public string RentingDailyPrice
        {
            get { return _RentingDailyPrice; }
            set { _RentingDailyPrice = value; }
        }
        private string _RentingMonthlyPrice;
        public string RentingMonthlyPrice
        {
            get { return _RentingMonthlyPrice; }
            set { _RentingMonthlyPrice = value; }
        }

        private string _CusomerName;
        public string CusomerName
        {
            get { return _CusomerName; }
            set { _CusomerName = value; }
        }
        private string _CusomerPhone;
        public string CusomerPhone
        {
            get { return _CusomerPhone; }
            set { _CusomerPhone = value; }
        }
        private string _StoreKeeperName;
        public string StoreKeeperName
        {
            get { return _StoreKeeperName; }
            set { _StoreKeeperName = value; }
        }

        private string _ConfirmedBossName;
        public string ConfirmedBossName
        {
            get { return _ConfirmedBossName; }
            set { _ConfirmedBossName = value; }
        }
        private string _RentingDate;
        public string RentingDate
        {
            get { return _RentingDate; }
            set { _RentingDate = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Turns a Gregorian date string into Ethiopian text. Null or empty input gives an empty
        /// string; anything else is parsed with the current culture, reformatted as MM/dd/yyyy and
        /// handed to DateConverter.ConvertToEthiopian2. A database DateTime cell rendered as
        /// "3/5/2020 12:00:00 AM" becomes "03/05/2020" before conversion, while text that is not a
        /// date makes Convert.ToDateTime throw.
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
        public List<RentedHouseInformationListReport> GetRentedHouseInformationListReport(string startDate, string endDate)
        {
            List<RentedHouseInformationListReport> rentListReport = new List<RentedHouseInformationListReport>();

            RentedHouseInformationListReport rentedinfo;
            DateConverter objDate = new DateConverter();
            IFormatProvider theCultureInfo = new CultureInfo("en-US", true);
            // Each bound goes from Ethiopian text to Gregorian text through ConvertToGregorian. It
            // is then parsed with en-US rules so the month comes first, and the result is turned
            // back into a string and read again by Convert.ToDateTime with the current culture.
            DateTime start = Convert.ToDateTime(DateTime.Parse(objDate.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime end = Convert.ToDateTime(DateTime.Parse(objDate.ConvertToGregorian(endDate), theCultureInfo).ToString());
            HouseListReportsController houseListReportService = new HouseListReportsController();

            DataTable dtListreport = houseListReportService.LoadRentedHouseInformationListReport(start, end);
            
          
                // Creates one report object per DataTable row, in the order the controller returns
                // them; an empty table gives an empty list rather than null.
                for (int i = 0; i < dtListreport.Rows.Count; i++)
                {
                    rentedinfo = new RentedHouseInformationListReport();
                    rentedinfo.HouseCode = dtListreport.Rows[i].ItemArray[0].ToString();
                    rentedinfo.AreaInCareMeter = dtListreport.Rows[i].ItemArray[1].ToString();
                    rentedinfo.RentingDailyPrice = dtListreport.Rows[i].ItemArray[2].ToString();
                    rentedinfo.RentingMonthlyPrice = dtListreport.Rows[i].ItemArray[3].ToString();
                    rentedinfo.CusomerName = dtListreport.Rows[i].ItemArray[4].ToString();
                    rentedinfo.CusomerPhone = dtListreport.Rows[i].ItemArray[5].ToString();
                    rentedinfo.StoreKeeperName = dtListreport.Rows[i].ItemArray[6].ToString();
                    rentedinfo.ConfirmedBossName = dtListreport.Rows[i].ItemArray[7].ToString();
                    // Only column 8 is a date. A DBNull cell becomes an empty string through
                    // ToString, and ChangeToEthiopian returns that as empty instead of parsing it.
                    rentedinfo.RentingDate = ChangeToEthiopian(dtListreport.Rows[i].ItemArray[8].ToString());
                    rentListReport.Add(rentedinfo);
                }
           
            
            return rentListReport;
        }
    }
}
