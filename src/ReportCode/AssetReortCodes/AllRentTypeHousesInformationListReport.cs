/*
 * Builds the rows of a rent-type house report for a date range.
 * GetAllRentTypeHousesInformationListReport converts both input dates with
 * DateConverter.ConvertToGregorian and passes the resulting DateTime range to
 * HouseListReportsController. It then turns each returned DataTable row into a new instance of
 * this class whose string properties hold display-ready text. Coded columns become fixed label
 * text, and the registration date goes through ChangeToEthiopian. The instance the method is
 * called on only serves as an entry point, and its own properties are left unset.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace ZENNORIA.ReportCode.AssetReortCodes
{
    public class AllRentTypeHousesInformationListReport
    {
        #region Properties
        
        private string _houseCode;
        private string _areaInCareMeter;
        private string _houseCondition;
        private string _rentingDailyPrice;
        private string _rentingMonthlyPrice;
        private string _location;
        private string _registrationDate;
        private string _rentStatus;

        public string HouseCode
        {
            get { return _houseCode; }
            set { _houseCode = value; }
        }

        public string AreaInCareMeter
        {
            get { return _areaInCareMeter; }
            set { _areaInCareMeter = value; }
        }

        public string HouseCondition
        {
            get { return _houseCondition; }
            set { _houseCondition = value; }
        }

        public string RentingDailyPrice
        {
            get { return _rentingDailyPrice; }
            set { _rentingDailyPrice = value; }
        }

        public string RentingMonthlyPrice
        {
            get { return _rentingMonthlyPrice; }
            set { _rentingMonthlyPrice = value; }
        }

        public string Location
        {
            get { return _location; }
            set { _location = value; }
        }

        public string RegistrationDate
        {
            get { return _registrationDate; }
            set { _registrationDate = value; }
        }

        public string RentStatus
        {
            get { return _rentStatus; }
            set { _rentStatus = value; }
        }

        #endregion
        
        /// <summary>
        /// Returns the empty string for null or empty input. Otherwise it parses the text with
        /// Convert.ToDateTime in the current culture, rewrites it as MM/dd/yyyy and returns the
        /// result of ConvertToEthiopian2. There is no catch here, so unparseable text throws a
        /// FormatException to the caller.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                ZENNORIA.Supporting_Tools.DateConverter dc = new ZENNORIA.Supporting_Tools.DateConverter();

                string strEngDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(strEngDate);
            }
            else
            {
                return "";
            }
        }

        public List<AllRentTypeHousesInformationListReport> GetAllRentTypeHousesInformationListReport(string startDate, string endDate)
        {
            List<AllRentTypeHousesInformationListReport> _report = new List<AllRentTypeHousesInformationListReport>();
            AllRentTypeHousesInformationListReport _temp;
            ZENNORIA.Supporting_Tools.DateConverter dc = new ZENNORIA.Supporting_Tools.DateConverter();
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);

            // Each input first goes through ConvertToGregorian and is then parsed with the en-US
            // culture, so the converter's output must be text that en-US parsing accepts, or
            // DateTime.Parse throws.
            System.DateTime _startDate = Convert.ToDateTime(System.DateTime.Parse(dc.ConvertToGregorian(startDate), format).ToString());
            System.DateTime _endDate = Convert.ToDateTime(System.DateTime.Parse(dc.ConvertToGregorian(endDate), format).ToString());

            ZENNORIA.Report.HouseListReportsController _controller = new ZENNORIA.Report.HouseListReportsController();
            DataTable dtResult = _controller.LoadAllRentTypeHouseInformationListReport(_startDate, _endDate);

            // Columns are read by position: 0 code, 1 AreaInCareMeter, 2 condition code, 3 daily
            // price, 4 monthly price, 5 location, 6 registration date and 7 rent status.
            // Reordering the query's columns silently shifts every field.
            for (int i = 0; i < dtResult.Rows.Count; i++)
            {
                _temp = new AllRentTypeHousesInformationListReport();
                _temp.HouseCode = dtResult.Rows[i].ItemArray[0].ToString();
                _temp.AreaInCareMeter = dtResult.Rows[i].ItemArray[1].ToString();

                // Condition codes "0" and "1" each map to their own label. Any other value,
                // including the empty text produced from a DBNull cell, falls through to the third
                // label.
                if (dtResult.Rows[i].ItemArray[2].ToString() == "0")
                    _temp.HouseCondition = "አዲስ";
                else if (dtResult.Rows[i].ItemArray[2].ToString() == "1")
                    _temp.HouseCondition = "መካከለኛ";
                else 
                    _temp.HouseCondition = "አሮጌና መታደስ ያለበት";

                _temp.RentingDailyPrice = dtResult.Rows[i].ItemArray[3].ToString();
                _temp.RentingMonthlyPrice = dtResult.Rows[i].ItemArray[4].ToString();
                _temp.Location = dtResult.Rows[i].ItemArray[5].ToString();
                // A DBNull date gives "" from ToString, and ChangeToEthiopian returns that ""
                // unchanged instead of throwing.
                _temp.RegistrationDate = ChangeToEthiopian(dtResult.Rows[i].ItemArray[6].ToString());

                // Only status "1" gets the first label; every other value, empty included, gets
                // the second.
                if (dtResult.Rows[i].ItemArray[7].ToString() == "1")
                    _temp.RentStatus = "ተከራይቷል";
                else
                    _temp.RentStatus = "አልተከራየም";

                _report.Add(_temp);
            }

            return _report; 
            
        }
    }
}
