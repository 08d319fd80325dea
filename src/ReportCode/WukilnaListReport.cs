/*
 * Builds the representation report list: two Ethiopian-calendar dates become a Gregorian range,
 * HRReportsController.LoadWukilinaReportList returns rows for it, and each row is copied by column
 * position into a new WukilnaListReport. The class doubles as row type and loader. Start and end
 * dates return to Ethiopian text through ChangeToEthiopian, and
 * AgelglotZerfController.GetSiraZerfByValue turns the numeric code in column 2 into AgelglotZerf
 * text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Telerik.Reporting;
using Telerik.Reporting.Drawing;
using System.Data;
using ZENNORIA.Report;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationController;
namespace ZENNORIA.ReportCode
{
    public class WukilnaListReport
    {
        public string TewokayName { get; set; }
        public string WokayName { get; set; }
        public string AgelglotZerf { get; set; }
        public string ReasonForRepresentation { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string AssuredBossName { get; set; }
        public string AssuredHRName { get; set; }
        /// <summary>
        /// Null or empty text yields "", which covers DBNull cells. Anything else is parsed with
        /// the current culture, formatted as MM/dd/yyyy (a stored "2019-01-15" becomes
        /// "01/15/2019") and converted by ConvertToEthiopian2. Text that cannot be parsed throws
        /// FormatException.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter objDateConverter = new DateConverter();
            string dfg = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));

            return objDateConverter.ConvertToEthiopian2(dfg);
        }
        public List<WukilnaListReport> GetWukilnalist(int departementId, string startDate, string endDate)
        {
            DateConverter objDateConverter = new DateConverter();
            IFormatProvider theCultureInfo = new System.Globalization.CultureInfo("en-US", true);
            List<WukilnaListReport> wukilnaList = new List<WukilnaListReport>();
            WukilnaListReport wkl;
            // The Ethiopian input is converted to Gregorian text, then parsed with the en-US
            // culture; the round trip through ToString uses the current culture.
            DateTime start_Dat = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(startDate), theCultureInfo).ToString());
            DateTime end_Dat = Convert.ToDateTime(DateTime.Parse(objDateConverter.ConvertToGregorian(endDate), theCultureInfo).ToString());
            HRReportsController objHR = new HRReportsController();
            DataTable dt;
            // One AgelglotZerfController is created per call and reused for every row.
            AgelglotZerfController objZrf = new AgelglotZerfController();
            // Zero selects the unfiltered overload; any other id restricts the rows to that
            // department.
            if (departementId == 0)
            {
                dt = objHR.LoadWukilinaReportList(start_Dat, end_Dat);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    wkl = new WukilnaListReport();
                    wkl.TewokayName = dt.Rows[i].ItemArray[0].ToString();
                    wkl.WokayName = dt.Rows[i].ItemArray[1].ToString();
                    // Column 2 must hold an integer; an empty or non-numeric cell throws, and then
                    // no list is returned.
                    wkl.AgelglotZerf = objZrf.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[2].ToString()));
                    wkl.StartDate = ChangeToEthiopian(dt.Rows[i].ItemArray[3].ToString());
                    wkl.EndDate = ChangeToEthiopian(dt.Rows[i].ItemArray[4].ToString());
                    // Column 5 (the reason) is read after the dates in columns 3 and 4. Columns 6
                    // and 7 give the HR and boss names, the same in both branches.
                    wkl.ReasonForRepresentation = dt.Rows[i].ItemArray[5].ToString();
                    wkl.AssuredHRName = dt.Rows[i].ItemArray[6].ToString();
                    wkl.AssuredBossName = dt.Rows[i].ItemArray[7].ToString();
                    wukilnaList.Add(wkl);
                }
            }
            else
            {
                dt = objHR.LoadWukilinaReportList(departementId, start_Dat, end_Dat);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    wkl = new WukilnaListReport();
                    wkl.TewokayName = dt.Rows[i].ItemArray[0].ToString();
                    wkl.WokayName = dt.Rows[i].ItemArray[1].ToString();
                    wkl.AgelglotZerf = objZrf.GetSiraZerfByValue(Convert.ToInt32(dt.Rows[i].ItemArray[2].ToString()));
                    wkl.StartDate = ChangeToEthiopian(dt.Rows[i].ItemArray[3].ToString());
                    wkl.EndDate = ChangeToEthiopian(dt.Rows[i].ItemArray[4].ToString());
                    wkl.ReasonForRepresentation = dt.Rows[i].ItemArray[5].ToString();
                    wkl.AssuredHRName = dt.Rows[i].ItemArray[6].ToString();
                    wkl.AssuredBossName = dt.Rows[i].ItemArray[7].ToString();
                    wukilnaList.Add(wkl);
                }
            }
            // No rows give an empty list; the caller never receives null.
            return wukilnaList;
        }
    }
}
