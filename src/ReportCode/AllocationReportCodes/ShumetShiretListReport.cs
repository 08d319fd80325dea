/*
 * Builds the row list for a report. Two date strings go through DateConverter into DateTime
 * bounds, ShumetShiretController returns a DataTable for that range, and each row becomes a new
 * ShumetShiretListReport whose string properties hold the cells. Date cells are turned back
 * through ChangeToEthiopian. The class is both the row shape and the loader, and
 * GetShumetShiretListReport reads no state from the instance it runs on. A typeId of zero calls
 * the range-only query, and any other value is passed on to the controller; only the zero branch
 * replaces future end dates with a fixed label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Telerik.Reporting;
using Telerik.Reporting.Processing;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.ReportCode.AllocationReportCodes
{
    public class ShumetShiretListReport
    {
        #region ==Get ShumetShiretList Report==
        /// <summary>
        /// Backing fields hold the cell text for one report row; StartDate and EndDate stay null
        /// when their cells are empty, because the loader skips those assignments.
        /// </summary>
        private string shumetType;
        private string agelgayName;
        private string startDate;
        private string endDate;
        private string bossName;
        private string phone;
        public string ShumetType
        {
            get { return shumetType; }
            set { shumetType = value; }
        }
        public string AgelgayName
        {
            get { return agelgayName; }
            set { agelgayName = value; }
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
        public string BossName
        {
            get { return bossName; }
            set { bossName = value; }
        }
        public string Phone
        {
            get { return phone; }
            set { phone = value; }
        }

        /// <summary>
        /// Null or empty input returns an empty string without calling DateConverter. Otherwise the
        /// text is parsed under the current culture and reformatted, so "2015-03-07" reaches
        /// ConvertToEthiopian2 as "03/07/2015". Text that does not parse as a date makes
        /// Convert.ToDateTime throw FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string change = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(change);
        }
        public List<ShumetShiretListReport> GetShumetShiretListReport(int typeId, string startDate, string endDate)
        {
            List<ShumetShiretListReport> information = new List<ShumetShiretListReport>();
            ShumetShiretListReport s;
            DataTable sTable;
            DateConverter gd = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            // The string from ConvertToGregorian is parsed with en-US rules, then written out with
            // ToString and parsed again under the current culture, so both steps must agree on the
            // date format.
            DateTime sDateTime = Convert.ToDateTime((DateTime.Parse(gd.ConvertToGregorian(startDate), culture)).ToString());
            DateTime eDateTime = Convert.ToDateTime((DateTime.Parse(gd.ConvertToGregorian(endDate), culture)).ToString());
            ZENNORIA.AllocationControllers.ShumetShiretController s_Controll = new ZENNORIA.AllocationControllers.ShumetShiretController();
            if (typeId == 0)
            {
                sTable = s_Controll.ShumetShiretListReport(sDateTime, eDateTime);
                // The mapping relies on this column order: 0 type, 1 name, 2 BossName, 3 start, 4
                // end, 5 Phone; a table with fewer than six columns throws
                // IndexOutOfRangeException.
                for (int i = 0; i < sTable.Rows.Count; i++)
                {
                    s = new ShumetShiretListReport();
                    s.ShumetType = sTable.Rows[i].ItemArray[0].ToString();
                    s.AgelgayName = sTable.Rows[i].ItemArray[1].ToString();
                    if (sTable.Rows[i].ItemArray[3].ToString() != "")
                        s.StartDate = ChangeToEthiopian(sTable.Rows[i].ItemArray[3].ToString());
                    if (sTable.Rows[i].ItemArray[4].ToString() != "")
                    {
                        // Both sides are compared as dates: today's UTC date is formatted with "d"
                        // and parsed back. An end date of tomorrow therefore gets the fixed label,
                        // while one equal to today is still converted.
                        if (Convert.ToDateTime(sTable.Rows[i].ItemArray[4]) > Convert.ToDateTime(DateTime.UtcNow.ToString("d")))
                            s.EndDate = "እስካሁን";
                        else
                            s.EndDate = ChangeToEthiopian(sTable.Rows[i].ItemArray[4].ToString());
                    }
                    s.BossName = sTable.Rows[i].ItemArray[2].ToString();
                    s.Phone = sTable.Rows[i].ItemArray[5].ToString();
                    information.Add(s);
                }
            }
            else
            {
                sTable = s_Controll.ShumetShiretListReport(typeId,sDateTime, eDateTime);
                for (int i = 0; i < sTable.Rows.Count; i++)
                {
                    s = new ShumetShiretListReport();
                    s.ShumetType = sTable.Rows[i].ItemArray[0].ToString();
                    s.AgelgayName = sTable.Rows[i].ItemArray[1].ToString();
                    // This branch checks the same empty cells but always converts a non-empty end
                    // date, so future end dates appear as dates here.
                    if (sTable.Rows[i].ItemArray[3].ToString() != "")
                        s.StartDate = ChangeToEthiopian(sTable.Rows[i].ItemArray[3].ToString());
                    if (sTable.Rows[i].ItemArray[4].ToString() != "")
                        s.EndDate = ChangeToEthiopian(sTable.Rows[i].ItemArray[4].ToString());
                    s.BossName = sTable.Rows[i].ItemArray[2].ToString();
                    s.Phone = sTable.Rows[i].ItemArray[5].ToString();
                    information.Add(s);
                }
            }
            return information;
        }
        #endregion
     
    }
}
