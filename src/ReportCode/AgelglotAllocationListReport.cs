/*
 * Builds the row list for an allocation list report. GetAllocationListReport passes its two date
 * strings through DateConverter.ConvertToGregorian and asks AllocationListReportController for the
 * rows in that range, either across all ids or for one. It then turns each row into a new instance
 * of this class whose string properties hold the display values. Type codes become fixed labels,
 * and date cells go through ChangeToEthiopian.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// Serves both as the report's row type and as the object that builds the rows.
    /// GetAllocationListReport reads none of the calling instance's fields, so any instance can be
    /// used to call it.
    /// </summary>
    public class AgelglotAllocationListReport
    {
        private string employeeName;
        private string agelglotMidbType;
        private string agelglotMidboch;
        private string agelglotDirsha;
        private string startDate;
        private string endDate;
        private string registrationDate;

        public string AgelgayName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }

        public string AgelglotMidbType
        {
            get { return agelglotMidbType; }
            set { agelglotMidbType = value; }
        }
        public string AgelglotMidboch
        {
            get { return agelglotMidboch; }
            set { agelglotMidboch = value; }
        }
        public string AgelglotDirsha
        {
            get { return agelglotDirsha; }
            set { agelglotDirsha = value; }
        }

        public string StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        public string EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }
        public string RegistrationDate
        {
            get { return registrationDate; }
            set { registrationDate = value; }
        }

        /// <summary>
        /// Null or empty input gives an empty string. Other text is parsed with the current
        /// culture, formatted as MM/dd/yyyy and handed to ConvertToEthiopian2, and text that does
        /// not parse throws out of the whole report build.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if ((date == null || date.Equals("")))
                return "";
                Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
                string sDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dc.ConvertToEthiopian2(sDate);
        }

        #region GetPuReportList

        /// <summary>
        /// A medibId of 0 means no id filter, and any other value goes to the id-filtered
        /// LoadAllocationList overload. Both date strings must come out of ConvertToGregorian in a
        /// form DateTime.Parse accepts under en-US, or the method throws before any query runs.
        /// </summary>
        public List<AgelglotAllocationListReport> GetAllocationListReport(int medibId, string startDate, string endDate)
        {
            List<AgelglotAllocationListReport> puReportList = new List<AgelglotAllocationListReport>();
            AgelglotAllocationListReport PuReportList;
            Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
            // The converter's output is parsed with en-US rules. The following ToString and
            // Convert.ToDateTime round trip uses the current culture for both steps.
            System.IFormatProvider formatProvider = new System.Globalization.CultureInfo("en-US", true);
            DateTime start = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(startDate), formatProvider).ToString());
            DateTime end = Convert.ToDateTime(DateTime.Parse(dc.ConvertToGregorian(endDate), formatProvider).ToString());

            Report.AllocationListReportController AllocationController = new Report.AllocationListReportController();

            if (medibId == 0)
            {
                System.Data.DataTable AgelglotAllocationList = AllocationController.LoadAllocationList(start, end);
                // Each row is read by position: 0 name, 1 type code, 2 Dirsha, 3 start, 4 end, 5
                // registration date, 6 Midboch. Changing the query's column order changes what
                // lands in each property.
                for (int i = 0; i < AgelglotAllocationList.Rows.Count; ++i)
                {
                    PuReportList = new AgelglotAllocationListReport();

                    PuReportList.AgelgayName = AgelglotAllocationList.Rows[i].ItemArray[0].ToString();
                    // Codes 1 to 4 each map to a fixed label. Any other value, including an empty
                    // cell, gets the same label as code 1.
                    if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "1")
                        PuReportList.AgelglotMidbType = "መደበኛ";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "2")
                        PuReportList.AgelglotMidbType = "ወርሃዊ በዓላት";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "3")
                        PuReportList.AgelglotMidbType = "ዓመታዊ በዓላት";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "4")
                        PuReportList.AgelglotMidbType = "ሌሎች ክስተቶች";
                    else
                        PuReportList.AgelglotMidbType = "መደበኛ";

                    PuReportList.AgelglotDirsha = AgelglotAllocationList.Rows[i].ItemArray[2].ToString();

                    // An empty date cell becomes an empty string, while an unparsable one throws
                    // and ends the whole method.
                    PuReportList.StartDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[3].ToString());
                    PuReportList.EndDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[4].ToString());
                    PuReportList.RegistrationDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[5].ToString());
                    PuReportList.AgelglotMidboch = AgelglotAllocationList.Rows[i].ItemArray[6].ToString();

                    puReportList.Add(PuReportList);
                }
            }
            else
            {
                // Uses the same row mapping as the unfiltered branch and differs only in the
                // query, so a change to one loop must be copied to the other.
                System.Data.DataTable AgelglotAllocationList = AllocationController.LoadAllocationList(medibId, start, end);
                for (int i = 0; i < AgelglotAllocationList.Rows.Count; ++i)
                {
                    PuReportList = new AgelglotAllocationListReport();

                    PuReportList.AgelgayName = AgelglotAllocationList.Rows[i].ItemArray[0].ToString();
                    if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "1")
                        PuReportList.AgelglotMidbType = "መደበኛ";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "2")
                        PuReportList.AgelglotMidbType = "ወርሃዊ በዓላት";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "3")
                        PuReportList.AgelglotMidbType = "ዓመታዊ በዓላት";
                    else if (AgelglotAllocationList.Rows[i].ItemArray[1].ToString() == "4")
                        PuReportList.AgelglotMidbType = "ሌሎች ክስተቶች";
                    else
                        PuReportList.AgelglotMidbType = "መደበኛ";

                    PuReportList.AgelglotDirsha = AgelglotAllocationList.Rows[i].ItemArray[2].ToString();

                    PuReportList.StartDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[3].ToString());
                    PuReportList.EndDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[4].ToString());
                    PuReportList.RegistrationDate = ChangeToEthiopian(AgelglotAllocationList.Rows[i].ItemArray[5].ToString());
                    PuReportList.AgelglotMidboch = AgelglotAllocationList.Rows[i].ItemArray[6].ToString();
                    puReportList.Add(PuReportList);
                }
            }
            // The list is empty when the query returns no rows.
            return puReportList;
        }

        #endregion
    }
}
