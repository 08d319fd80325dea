/*
 * Fills one letter object for an employee id from
 * SpecialRepresentationsController.GetEmployeeWukilnaInformationForLetter. Only the first returned
 * row is used. Its values are copied by position into string properties, and the two date columns
 * pass through ChangeToEthiopian unless they are empty.
 */
using System;
using ZENNORIA.Administrator;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    /// <summary>
    /// Acts as both the letter's data holder and its builder. GetEmployeeRepresntationLetter
    /// returns a new instance and reads nothing from the instance it is called on.
    /// </summary>
    public class EmployeeRepresntationLetter
    {
        private string tewokayName;
        private string wokayName;
        private string agelglotZerf;
        private string reasonForRepresentation;
        private string startDate;
        private string endDate;
        private string assuredHRName;
        private string assuredBossName;


        public string TewokayName
        {
            get { return tewokayName; }
            set { tewokayName = value; }
        }
        public string WokayName
        {
            get { return wokayName; }
            set { wokayName = value; }
        }
        public string AgelglotZerf
        {
            get { return agelglotZerf; }
            set { agelglotZerf = value; }
        }
        public string ReasonForRepresentation
        {
            get { return reasonForRepresentation; }
            set { reasonForRepresentation = value; }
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
        public string AssuredHRName
        {
            get { return assuredHRName; }
            set { assuredHRName = value; }
        }
        public string AssuredBossName
        {
            get { return assuredBossName; }
            set { assuredBossName = value; }
        }

        /// <summary>
        /// Null or empty input gives an empty string. Other text is parsed with the current
        /// culture, formatted as MM/dd/yyyy and handed to ConvertToEthiopian2, and unparsable text
        /// throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if ((date == null || date.Equals("")))
                return "";
            Supporting_Tools.DateConverter dc = new Supporting_Tools.DateConverter();
            string sDate = string.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return dc.ConvertToEthiopian2(sDate);
        }


        public EmployeeRepresntationLetter GetEmployeeRepresntationLetter(int employeeId)
        {
            EmployeeRepresntationLetter employeeRepresntationLetter = new EmployeeRepresntationLetter();
            SpecialRepresentationsController representationController = new SpecialRepresentationsController();
            System.Data.DataTable LetterDetailInfo = representationController.GetEmployeeWukilnaInformationForLetter(employeeId);

            // With no rows, every property of the returned object stays null. With several rows,
            // those after the first are ignored, and column 0 is never read.
            if (LetterDetailInfo.Rows.Count > 0)
            {
                employeeRepresntationLetter.TewokayName = LetterDetailInfo.Rows[0].ItemArray[1].ToString();
                employeeRepresntationLetter.WokayName = LetterDetailInfo.Rows[0].ItemArray[2].ToString();
                employeeRepresntationLetter.AgelglotZerf = LetterDetailInfo.Rows[0].ItemArray[3].ToString();
                employeeRepresntationLetter.ReasonForRepresentation = LetterDetailInfo.Rows[0].ItemArray[4].ToString();
                // An empty start or end cell is stored as a row of dashes instead of going through
                // ChangeToEthiopian.
                if (LetterDetailInfo.Rows[0].ItemArray[5].ToString() != "")
                    employeeRepresntationLetter.StartDate = ChangeToEthiopian(LetterDetailInfo.Rows[0].ItemArray[5].ToString());
                else
                    employeeRepresntationLetter.StartDate = "--------------";
                if (LetterDetailInfo.Rows[0].ItemArray[6].ToString() != "")
                    employeeRepresntationLetter.EndDate = ChangeToEthiopian(LetterDetailInfo.Rows[0].ItemArray[6].ToString());
                else
                    employeeRepresntationLetter.EndDate = "--------------";
                // Columns 7 and 8 are copied as they are, with no check for empty values.
                employeeRepresntationLetter.AssuredHRName = LetterDetailInfo.Rows[0].ItemArray[7].ToString();
                employeeRepresntationLetter.AssuredBossName = LetterDetailInfo.Rows[0].ItemArray[8].ToString();
            }
            return employeeRepresntationLetter;
        }

    }
}
