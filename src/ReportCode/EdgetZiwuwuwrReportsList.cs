/*
 * Builds the rows of a report for records loaded between two dates given in the Ethiopian
 * calendar. GetEdgetZiwuwuwrList converts both bounds to Gregorian and loads the records through
 * HRReportsController. It then maps each row into a new instance of this class. The change type
 * becomes one of two fixed labels, the old and new department codes are resolved to names through
 * AgelglotZerfController, and the date is turned back into the Ethiopian calendar by
 * ChangeToEthiopian.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using ZENNORIA.Report;
using ZENNORIA.RegistrationController;
using ZENNORIA.Supporting_Tools;
using System.Globalization;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// Each instance is one report row, and its properties are plain get/set pairs filled by
    /// GetEdgetZiwuwuwrList.
    /// </summary>
    public class EdgetZiwuwuwrReportsList
    {
        private String employeeName;
        private String changeType;
        private String oldDepartment;
        private String newDepartment;
        private string edgetZiwuwrDate;
        private string assuredBossName;
        private string assuredHRName;

        public string EmployeeName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }

        public string ChangeType
        {
            get { return changeType; }
            set { changeType = value; }
        }

        public string OldDepartment
        {
            get { return oldDepartment; }
            set { oldDepartment = value; }
        }

        public string NewDepartment
        {
            get { return newDepartment; }
            set { newDepartment = value; }
        }

        public string EdgetZiwuwrDate
        {
            get { return edgetZiwuwrDate; }
            set { edgetZiwuwrDate = value; }
        }

        public string AssuredBossName
        {
            get { return assuredBossName; }
            set { assuredBossName = value; }
        }

        public string AssuredHRName
        {
            get { return assuredHRName; }
            set { assuredHRName = value; }
        }
        /// <summary>
        /// Null or empty input gives an empty string. Otherwise the text is parsed with the current
        /// culture, rewritten as month/day/year and passed to ConvertToEthiopian2. For example, 9
        /// March 2015 becomes 03/09/2015 before conversion, where the / is the current culture's
        /// date separator.
        /// </summary>
        protected String ChangeToEthiopian(String date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter dateConverter = new DateConverter();
                 string s = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return dateConverter.ConvertToEthiopian2(s);
            }
            else 
                return "";
        }
        /// <summary>
        /// startDate and endDate are Ethiopian-calendar strings. ConvertToGregorian turns each into
        /// a Gregorian date string, which is then parsed with en-US rules, so its output must
        /// follow that format.
        /// </summary>
        public List<EdgetZiwuwuwrReportsList> GetEdgetZiwuwuwrList(String startDate, String endDate)
        {
            List<EdgetZiwuwuwrReportsList> thelist = new List<EdgetZiwuwuwrReportsList>();
            EdgetZiwuwuwrReportsList myValues;
            //*********************Parameter Convert From Ethiopian To Geregorian**************************************************//
            DateConverter converter = new DateConverter();
            IFormatProvider culture = new CultureInfo("en-US", true);
            HRReportsController controller = new HRReportsController();
            // The parsed date is turned back into text and parsed again by Convert.ToDateTime with
            // the current culture. The resulting dateStart and dateEnd are passed to
            // LoadEEdgetZiwuwurListReport.
            DateTime dateStart = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(startDate), culture).ToString());
            DateTime dateEnd = Convert.ToDateTime(DateTime.Parse(converter.ConvertToGregorian(endDate), culture).ToString());
            AgelglotZerfController agelglotZerfController = new AgelglotZerfController();
            DataTable data = controller.LoadEEdgetZiwuwurListReport(dateStart, dateEnd);
            //************Part of Smmary**********************************************//
            for (int i = 0; i < data.Rows.Count; i++)
            {
                //*******Name List Summary********//
                myValues = new EdgetZiwuwuwrReportsList();
                // A column 1 value equal to the text 1 gives the first label, and any other value,
                // including empty, gives the second. Columns 2 and 3 must hold integer strings,
                // because Convert.ToInt32 throws a FormatException on anything else, including an
                // empty value.
                myValues.EmployeeName = data.Rows[i].ItemArray[0].ToString();
                //*******Mikie or Zimie Summary********//
                if (data.Rows[i].ItemArray[1].ToString() == "1") myValues.ChangeType = "እድገት";
                else myValues.ChangeType = "ዝውውር";
                //*******Old Place Summary*******************//
                myValues.OldDepartment = agelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(data.Rows[i].ItemArray[2].ToString()));
                //*******New Place Summary*******************//
                myValues.NewDepartment = agelglotZerfController.GetSiraZerfByValue(Convert.ToInt32(data.Rows[i].ItemArray[3].ToString()));
                //*******Date Summary*******************//
                myValues.EdgetZiwuwrDate = ChangeToEthiopian(data.Rows[i].ItemArray[4].ToString());
                //*******Kinit Assureance**************//
                myValues.AssuredHRName = data.Rows[i].ItemArray[5].ToString();
                //*******Ahuni Assueracne**************//
                myValues.AssuredBossName = data.Rows[i].ItemArray[6].ToString();
                thelist.Add(myValues);
            }
            // Rows keep the order the controller returned them in, and an empty table gives an
            // empty list.
            return thelist;
        }

    }
}
