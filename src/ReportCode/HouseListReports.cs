/*
 * Builds the rows of a house list report. GetHouseListReports turns two Ethiopian date strings
 * into DateTime bounds through DateConverter, asks HouseListReportsController for a DataTable, and
 * copies each row into a new HouseListReports whose string properties hold the cell values. The
 * class serves as both the row type and the loader, so every returned item is a fresh instance.
 * Registration dates go back out in Ethiopian form through ChangeToEthiopian.
 */
using System.Collections.Generic;
using ZENNORIA.RegistrationController;
using System.Data;
using ZENNORIA.Report;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System;
using ZENNORIA.Supporting_Tools;
using System.Globalization;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// Summary description for HouseListReports.
    /// </summary>
    public class HouseListReports
    {
        public string HouseType { get; set; }
        public string HouseCode { get; set; }
        public string QualityStatus { get; set; }
        public string AreaInCareMeter { get; set; }
        public string Location { get; set; }
        public string StoreKeeperName { get; set; }
        public string RegistrationDate { get; set; }

        /// <summary>
        /// Null or empty input gives an empty string. Any other text must parse with
        /// Convert.ToDateTime under the current culture; it is then rewritten as month/day/year and
        /// handed to ConvertToEthiopian2, which reads the fields in that order.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {

            if (date == null || date.Equals(""))
                return "";
            else
            {
                DateConverter dateConverter = new DateConverter();
                string gcDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(gcDate);
            }
        }
        public List<HouseListReports> GetHouseListReports(int typeId, string startDate, string endDate)
        {
            List<HouseListReports> houseList = new List<HouseListReports>();
            HouseListReports houseDetail;
            DataTable dt;
            DateConverter dateconverter = new DateConverter();
            IFormatProvider TheDate = new System.Globalization.CultureInfo("en-US", true);
            // ConvertToGregorian expects the "month day, year" text that DateConverter itself
            // produces and returns M/d/yyyy, which is read here with the en-US provider. The
            // result is printed with the current culture and parsed again. For example, "መስከረም 1,
            // 2010" becomes "9/11/2017".
            DateTime StartDate = Convert.ToDateTime(DateTime.Parse(dateconverter.ConvertToGregorian(startDate), TheDate).ToString());
            DateTime EndDate = Convert.ToDateTime(DateTime.Parse(dateconverter.ConvertToGregorian(endDate), TheDate).ToString());
            HouseListReportsController controller = new HouseListReportsController();
            // A typeId of 0 selects the overload without a type filter, and any other value is
            // passed on as the filter. Both branches map the same seven columns, so a column
            // change must be made in both loops.
            if(typeId == 0)
            {
                dt = controller.LoadHouseInformationListReport(StartDate,EndDate);
                for (int i = 0; i < dt.Rows.Count ; i++)
                {
                    houseDetail = new HouseListReports();
                    houseDetail.HouseType = dt.Rows[i].ItemArray[0].ToString();
                    houseDetail.HouseCode = dt.Rows[i].ItemArray[1].ToString();
                    // Column 2 holds a status code that is compared as text. "0" and "1" get their
                    // own labels, and anything else, including an empty or null cell, gets the
                    // third label.
                    if (dt.Rows[i].ItemArray[2].ToString() == "0")
                        houseDetail.QualityStatus = "አዲስ";
                    else if (dt.Rows[i].ItemArray[2].ToString() == "1")
                        houseDetail.QualityStatus = "መካከለኛ";
                    else
                        houseDetail.QualityStatus = "አሮጌና መታደስ ያለበት";
                    houseDetail.AreaInCareMeter = dt.Rows[i].ItemArray[3].ToString();
                    houseDetail.Location = dt.Rows[i].ItemArray[4].ToString();
                    houseDetail.StoreKeeperName = dt.Rows[i].ItemArray[5].ToString();
                    // Column 6 is turned into an Ethiopian date, and an empty cell stays empty.
                    houseDetail.RegistrationDate = ChangeToEthiopian(dt.Rows[i].ItemArray[6].ToString());
                    houseList.Add(houseDetail);
                }
            }else
            {
                dt = controller.LoadHouseInformationListReport(typeId,StartDate, EndDate);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    houseDetail = new HouseListReports();
                    houseDetail.HouseType = dt.Rows[i].ItemArray[0].ToString();
                    houseDetail.HouseCode = dt.Rows[i].ItemArray[1].ToString();
                    if (dt.Rows[i].ItemArray[2].ToString() == "0")
                        houseDetail.QualityStatus = "አዲስ";
                    else if (dt.Rows[i].ItemArray[2].ToString() == "1")
                        houseDetail.QualityStatus = "መካከለኛ";
                    else
                        houseDetail.QualityStatus = "አሮጌና መታደስ ያለበት";
                    houseDetail.AreaInCareMeter = dt.Rows[i].ItemArray[3].ToString();
                    houseDetail.Location = dt.Rows[i].ItemArray[4].ToString();
                    houseDetail.StoreKeeperName = dt.Rows[i].ItemArray[5].ToString();
                    houseDetail.RegistrationDate = ChangeToEthiopian(dt.Rows[i].ItemArray[6].ToString());
                    houseList.Add(houseDetail);
                }
            }            
            // An empty table yields an empty list, never null.
            return houseList;
        }
        
    }
}
