/*
 * Builds the rows of a report of property holdings registered between two dates.
 * GetHouseListReports converts the Ethiopian-calendar bounds to DateTime and loads rows through
 * YozotaBotawochListReportController. Each row becomes a new YizotaBotawochListReport: its numeric
 * type code turns into a label, and its owning and registration dates become Ethiopian-calendar
 * strings through ChangeToEthiopian.
 */
using ZENNORIA.Supporting_Tools;
using System;
using System.Data;
using System.Collections.Generic;
using System.Globalization;

namespace ZENNORIA.ReportCode.AssetReortCodes
{
    public class YizotaBotawochListReport
    {
        public string YizotaType { get; set; }
        public string AreaInCM { get; set; }
        public string Location { get; set; }
        public string OwningDate { get; set; }
        public string Description { get; set; }
        public string StoreKeeperName { get; set; }
        public string RegistrationDate { get; set; }
        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the value is parsed in the current
        /// culture, formatted month/day/year, and converted by ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            else
            {
                DateConverter dateConverter = new DateConverter();
                string tempGregDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(tempGregDate);
            }
        }

        public List<YizotaBotawochListReport> GetHouseListReports(string startDate, string endDate)
        {
            List<YizotaBotawochListReport> obj = new List<YizotaBotawochListReport>();
            YizotaBotawochListReport newObj;
            DataTable myTable;
            DateConverter dateConverter = new DateConverter();
            IFormatProvider provider = new CultureInfo("en-US", true);
            // The converter's Gregorian string is parsed with en-US rules, then formatted and
            // parsed again with the current culture.
            DateTime StartDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(startDate), provider).ToString());
            DateTime EndDate = Convert.ToDateTime(DateTime.Parse(dateConverter.ConvertToGregorian(endDate), provider).ToString());

            ZENNORIA.Report.YozotaBotawochListReportController controller = new ZENNORIA.Report.YozotaBotawochListReportController();
            myTable = controller.LoadYizotaBotawochInformationListReport(StartDate,EndDate);
            // If the table has no rows, the result is an empty list.
            for (int i = 0; i < myTable.Rows.Count; i++)
            {
                newObj = new YizotaBotawochListReport();
                // Codes "1" to "4" pick four fixed labels. Any other value, including an empty
                // one, gets the fifth, catch-all label.
                if (myTable.Rows[i].ItemArray[0].ToString() == "1")
                    newObj.YizotaType = "ቤተ ክርስትያኑ ያረፈበት";
                else if (myTable.Rows[i].ItemArray[0].ToString() == "2")
                    newObj.YizotaType = "ባህረ ጥምቀት";
                else if (myTable.Rows[i].ItemArray[0].ToString() == "3")
                    newObj.YizotaType = "ጸበል ቦታ";
                else if (myTable.Rows[i].ItemArray[0].ToString() == "4")
                    newObj.YizotaType = "መስቀል ደመራ";
                else
                    newObj.YizotaType = "ሌሎች ይዞታዎች";
                // The area is copied as text, with no number formatting.
                newObj.AreaInCM = myTable.Rows[i].ItemArray[1].ToString();
                newObj.Location = myTable.Rows[i].ItemArray[2].ToString();
                // An empty owning date comes back from ChangeToEthiopian as an empty string.
                if (myTable.Rows[i].ItemArray[3].ToString() != null)
                    newObj.OwningDate = ChangeToEthiopian(myTable.Rows[i].ItemArray[3].ToString());
                newObj.Description = myTable.Rows[i].ItemArray[4].ToString();
                newObj.StoreKeeperName = myTable.Rows[i].ItemArray[5].ToString();
                if (myTable.Rows[i].ItemArray[6].ToString() != null)
                    newObj.RegistrationDate = ChangeToEthiopian(myTable.Rows[i].ItemArray[6].ToString());
                obj.Add(newObj);
            }
            return obj;
        }
    }
}
