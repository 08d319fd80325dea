/*
 * Fills one EmployeeSMETForLetter with the letter details for a single employee.
 * Sinbet_Egeda_Mot_Tureta_Controller returns a DataTable for the employee id, only its first row
 * is read, and the date cells become Ethiopian text through ChangeToEthiopian. Columns 1 to 7 map
 * to name, type, reason, start date, return date, HR name and boss name.
 */
using System;
using System.Data;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class EmployeeSMETForLetter
    {
        #region ==Get Employee Letter==

        private string employeeName;
        private int type;
        private string reasonForEgedaAndSnbet;
        private string startDate;
        private string returnDateForEgeda;
        private string assuredBossName;
        private string assuredHRName;

        public string EmployeeName
        {
            get { return employeeName; }
            set { employeeName = value; }
        }
        public int Type
        {
            get { return type; }
            set { type = value; }
        }
        public string ReasonForEgedaAndSnbet
        {
            get { return reasonForEgedaAndSnbet; }
            set { reasonForEgedaAndSnbet = value; }
        }
        public string StartDate
        {
            get { return startDate; }
            set { startDate = value; }
        }
        public string ReturnDateForEgeda
        {
            get { return returnDateForEgeda; }
            set { returnDateForEgeda = value; }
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

        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
                return "";
            DateConverter dc = new DateConverter();
            string change = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(change);
        }

        /// <summary>
        /// An empty table returns a new object whose strings are null and whose Type is 0, so
        /// callers get a non-null result either way; rows after the first are ignored.
        /// </summary>
        public EmployeeSMETForLetter GetEmployeeSinbetForLetter(int employeeId)
        {
            EmployeeSMETForLetter information;
            Sinbet_Egeda_Mot_Tureta_Controller employeeController = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable table = employeeController.GetEmployeeSMETForLetter(employeeId);
            information = new EmployeeSMETForLetter();
            if (table.Rows.Count > 0)
            {
                information.EmployeeName = table.Rows[0].ItemArray[1].ToString();
                // Column 2 must hold integer text; an empty or DBNull cell gives "" and
                // Convert.ToInt32 throws FormatException.
                information.Type = Convert.ToInt32(table.Rows[0].ItemArray[2].ToString());
                // An empty reason cell, DBNull included, is replaced by a fixed Amharic phrase, so
                // a found row never leaves the reason blank.
                if(table.Rows[0].ItemArray[3].ToString()!="")
                    information.ReasonForEgedaAndSnbet = table.Rows[0].ItemArray[3].ToString();
                else
                    information.ReasonForEgedaAndSnbet = "ለጊዜው ባልተገለጠ";
                // Both dates pass through ChangeToEthiopian, which returns "" for an empty cell,
                // so a missing date shows as an empty string.
                if (table.Rows[0].ItemArray[4].ToString() != null)
                        information.StartDate = ChangeToEthiopian(table.Rows[0].ItemArray[4].ToString());
                if (table.Rows[0].ItemArray[5].ToString() != null)
                    information.ReturnDateForEgeda = ChangeToEthiopian(table.Rows[0].ItemArray[5].ToString());
                // The HR name comes from column 6 and the boss name from column 7, the reverse of
                // the property declaration order.
                information.AssuredHRName = table.Rows[0].ItemArray[6].ToString();
                
                information.AssuredBossName = table.Rows[0].ItemArray[7].ToString();
            }
            return information;
        }

        #endregion
    }
}
