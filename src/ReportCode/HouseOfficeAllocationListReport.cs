/*
 * Builds the row list for a house and office allocation report. GetHouseOfficeAllocationListReport
 * passes its two date strings through DateConverter.ConvertToGregorian and queries
 * AllocationListReportController for that range, either across all types or for one. It then turns
 * each returned row into a new instance of this class holding display strings, with the allocation
 * date passed through ChangeToEthiopian.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// Serves as both the report row type and its builder. The builder method reads no fields of
    /// the instance it is called on.
    /// </summary>
    public class HouseOfficeAllocationListReport
    {
        private string employeeName;
        private string allocationType;
        private string houseCode;
        private string houseLocation;
        private string allocationDate;

        public string AgelgayName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }
        public string AllocationType
        {
            get { return allocationType; }
            set { allocationType = value; }
        }
        public string HouseCode
        {
            get { return houseCode; }
            set { houseCode = value; }
        }
        public string HouseLocation
        {
            get { return houseLocation; }
            set { houseLocation = value; }

        }
        public string AllocationDate
        {
            get { return allocationDate; }
            set { allocationDate = value; }
        }


       /// <summary>
       /// Null or empty input gives an empty string. Other text is parsed with the current culture
       /// and reformatted as MM/dd/yyyy for ConvertToEthiopian2, and text that does not parse
       /// throws out of the report build.
       /// </summary>
       protected string ChangeToEthiopian(string date)
        {
            if ((date == null || date.Equals("")))
                return "";
                DateConverter dc = new DateConverter();
                string sDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(sDate);
        }


        #region GetHouseOfficeAllocationListReport

        /// <summary>
        /// A typeId of 0 loads every allocation in the range, and any other value goes to the
        /// type-filtered LoadHouseAllocationList overload. The date strings must come out of
        /// ConvertToGregorian in a form DateTime.Parse accepts under en-US, or the method throws
        /// before querying.
        /// </summary>
        public List<HouseOfficeAllocationListReport> GetHouseOfficeAllocationListReport(int typeId, string startDate, string endDate)
        {
            List<HouseOfficeAllocationListReport> HouseOfficeAllocationListReport = new List<HouseOfficeAllocationListReport>();
            HouseOfficeAllocationListReport puReportList;
            DateConverter dc = new DateConverter();
            System.IFormatProvider formatProvider = new System.Globalization.CultureInfo("en-US", true);
            DateTime start = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), formatProvider).ToString());
            DateTime end = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), formatProvider).ToString());

            AllocationListReportController AllocationController = new AllocationListReportController();

            if (typeId == 0)
            {
                System.Data.DataTable HouseOfficeAllocationList = AllocationController.LoadHouseAllocationList(start, end);
                for (int i = 0; i < HouseOfficeAllocationList.Rows.Count; ++i)
                {
                    puReportList = new HouseOfficeAllocationListReport();

                    // Columns are read by position: 0 name, 1 type code, 2 house code, 3 location,
                    // 4 allocation date.
                    puReportList.AgelgayName = HouseOfficeAllocationList.Rows[i].ItemArray[0].ToString();
                    puReportList.HouseCode = HouseOfficeAllocationList.Rows[i].ItemArray[2].ToString();
                    // Only a type code of exactly "1" gets the first label. Every other value,
                    // including 2 or an empty cell, gets the second label.
                    if (HouseOfficeAllocationList.Rows[i].ItemArray[1].ToString() == "1")
                        puReportList.AllocationType = "ቢሮና ልዩ ልዩ አገልግሎቶች ";
                    else
                        puReportList.AllocationType = "ማረፊያ ቤት";
                    puReportList.HouseLocation = HouseOfficeAllocationList.Rows[i].ItemArray[3].ToString();
                    puReportList.AllocationDate = ChangeToEthiopian(HouseOfficeAllocationList.Rows[i].ItemArray[4].ToString());
                    HouseOfficeAllocationListReport.Add(puReportList);
                }
            }
            else
            {
                // Uses the same row mapping as the unfiltered branch, so a change to one loop has
                // to be made in the other as well.
                System.Data.DataTable HouseOfficeAllocationList = AllocationController.LoadHouseAllocationList(typeId, start, end);
                for (int i = 0; i < HouseOfficeAllocationList.Rows.Count; ++i)
                {
                    puReportList = new HouseOfficeAllocationListReport();

                    puReportList.AgelgayName = HouseOfficeAllocationList.Rows[i].ItemArray[0].ToString();
                    puReportList.HouseCode = HouseOfficeAllocationList.Rows[i].ItemArray[2].ToString();
                    if (HouseOfficeAllocationList.Rows[i].ItemArray[1].ToString() == "1")
                        puReportList.AllocationType = "ቢሮና ልዩ ልዩ አገልግሎቶች ";
                    else
                        puReportList.AllocationType = "ማረፊያ ቤት";
                    puReportList.HouseLocation = HouseOfficeAllocationList.Rows[i].ItemArray[3].ToString();
                    puReportList.AllocationDate = ChangeToEthiopian(HouseOfficeAllocationList.Rows[i].ItemArray[4].ToString());
                    HouseOfficeAllocationListReport.Add(puReportList);
                }
            }
            return HouseOfficeAllocationListReport;
        }

        #endregion
    }
}
