/*
 * Fills the fields of a letter about one Sinbet_Egeda_Mot_Tureta record, read by its id through
 * LoadSuspentionInformationForLetter. The first returned row is copied column by column into a new
 * instance of this class. The two dates are shown in Ethiopian form, and every empty column is
 * replaced by a dashed line so the printed letter keeps a blank to fill in.
 */
using System;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class EmployeeEgedaReturnLetter
    {
        #region Properity
        private string _EmployeeFullName;
        public string EmployeeFullName
        {
            get { return _EmployeeFullName; }
            set { _EmployeeFullName = value; }
        }
        private string _StartDate;
        public string StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }
        private string _EndDate;
        public string EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        private string _Department;
        public string Department
        {
            get { return _Department; }
            set { _Department = value; }
        }
        private string _Reason;
        public string Reason
        {
            get { return _Reason; }
            set { _Reason = value; }
        }

        private string _BossName;
        public string BossName
        {
            get { return _BossName; }
            set { _BossName = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it parses the text with the
        /// current culture, formats it as MM/dd/yyyy and passes the result to
        /// DateConverter.ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date != null && !date.Equals(""))
            {
                DateConverter objDate = new DateConverter();
                string greDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return objDate.ConvertToEthiopian2(greDate);
            }
            else
                return "";
        }
        #endregion
        public EmployeeEgedaReturnLetter GetEmployeeEgedaReturnLetter(int smetID)
        {
            EmployeeEgedaReturnLetter egedaReturnInfo = new EmployeeEgedaReturnLetter();
            Sinbet_Egeda_Mot_Tureta_Controller service = new Sinbet_Egeda_Mot_Tureta_Controller();
            DataTable dtReturn = service.LoadSuspentionInformationForLetter(smetID);
            // With no matching row, all properties stay null rather than dashed, so the
            // placeholder appears only for a row that exists but has blank columns.
            if (dtReturn.Rows.Count > 0)
            {
                // Column 0 is not read; columns 1 to 6 map in order to the six properties.
                egedaReturnInfo.EmployeeFullName = dtReturn.Rows[0].ItemArray[1].ToString();
                // A DBNull date renders as an empty string, so this check keeps it out of
                // ChangeToEthiopian and shows the dashes instead. A non-empty value must still
                // parse as a date, or the call throws.
                if (dtReturn.Rows[0].ItemArray[2].ToString() != "")
                    egedaReturnInfo.StartDate = ChangeToEthiopian(dtReturn.Rows[0].ItemArray[2].ToString());
                else
                    egedaReturnInfo.StartDate = "-----------------";
                if (dtReturn.Rows[0].ItemArray[3].ToString() != "")
                    egedaReturnInfo.EndDate = ChangeToEthiopian(dtReturn.Rows[0].ItemArray[3].ToString());
                else
                    egedaReturnInfo.EndDate = "-----------------";
                if (dtReturn.Rows[0].ItemArray[4].ToString() != "")
                    egedaReturnInfo.Department = dtReturn.Rows[0].ItemArray[4].ToString();
                else
                    egedaReturnInfo.Department = "-----------------";
                if (dtReturn.Rows[0].ItemArray[5].ToString() != "")
                    egedaReturnInfo.Reason = dtReturn.Rows[0].ItemArray[5].ToString();
                else
                    egedaReturnInfo.Reason = "-----------------";
                if (dtReturn.Rows[0].ItemArray[6].ToString() != "")
                    egedaReturnInfo.BossName = dtReturn.Rows[0].ItemArray[6].ToString();
                else
                    egedaReturnInfo.BossName = "-----------------";
            }
            return egedaReturnInfo;

        }
    }
}
