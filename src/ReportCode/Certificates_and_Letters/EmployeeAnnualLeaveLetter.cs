/*
 * Gathers the data for an annual leave letter for one employee. GetEmployeeAnnualLeaveLetter loads
 * the employee's leave details from AnnualLeaveController and reads the first row by column
 * position into a new instance of this class. It converts the leave dates for display through
 * ChangeToEthiopian.
 */
using System;
using System.Web;
using System.Data;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.AllocationControllers;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class EmployeeAnnualLeaveLetter
    {
        public String EmployeeName { get; set; }
        public int NumberOfDays { get; set; }
        public String StaritngDate { get; set; }
        public String ReturningDate { get; set; }
        public int NumburOfRemaingDays { get; set; }
        public String AssuredHRName { get; set; }
        public String AssuredBossName { get; set; }

        protected string ChangeToEthiopian(String date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string dte = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(dte);
        }

        /// <summary>
        /// Needs at least one row; only the first row is read, and with an empty table the Rows[0]
        /// access throws.
        /// </summary>
        public EmployeeAnnualLeaveLetter GetEmployeeAnnualLeaveLetter(int employeeId)
        {
            EmployeeAnnualLeaveLetter message;
            AnnualLeaveController aController = new AnnualLeaveController();

            DataTable data = aController.LoadEmployeeAnnualLeaveInformationForLetter(employeeId);
            DateConverter converter = new DateConverter();
            message = new EmployeeAnnualLeaveLetter();
            message.EmployeeName = data.Rows[0].ItemArray[1].ToString();
            // The day count is converted without a check, so an empty value here makes
            // Convert.ToInt32 throw.
            message.NumberOfDays = Convert.ToInt32(data.Rows[0].ItemArray[2].ToString());
            // An empty start date leaves StaritngDate null instead of an empty string.
            if (data.Rows[0].ItemArray[3].ToString() != "") 
                message.StaritngDate = ChangeToEthiopian(data.Rows[0].ItemArray[3].ToString());
            if (data.Rows[0].ItemArray[4].ToString() != null) 
                message.ReturningDate = ChangeToEthiopian(data.Rows[0].ItemArray[4].ToString());
            // An empty remaining-days value leaves NumburOfRemaingDays at its default of 0.
            if (data.Rows[0].ItemArray[5].ToString() != "")
                message.NumburOfRemaingDays = Convert.ToInt32(data.Rows[0].ItemArray[5].ToString());
            message.AssuredHRName = data.Rows[0].ItemArray[6].ToString();
            message.AssuredBossName = data.Rows[0].ItemArray[7].ToString();
            return message;
        }

    }
}
