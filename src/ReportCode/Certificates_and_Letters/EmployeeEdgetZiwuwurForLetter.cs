/*
 * Loads the data for one employee's EdgetZiwuwur letter. A single DataTable row from
 * EdgetZiwuwurController is copied into a new instance of this class, whose string properties are
 * then bound to the letter. Only the first row is used, and columns are taken by position with
 * column 0 skipped. The change type is a coded column mapped to one of two Amharic labels, and the
 * date goes through ChangeToEthiopian for display.
 */
using System;
using ZENNORIA.RegistrationController;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using ZENNORIA.Supporting_Tools;
using System.Data;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class EmployeeEdgetZiwuwurForLetter
    {
        #region Properity
        private string _EmployeeName;
        public string EmployeeName
        {
            get { return _EmployeeName; }
            set { _EmployeeName = value; }
        }
        private string _ChangeType;
        public string ChangeType
        {
            get { return _ChangeType; }
            set { _ChangeType = value; }
        }
        private string _OldDepartment;
        public string OldDepartment
        {
            get { return _OldDepartment; }
            set { _OldDepartment = value; }
        }
        private string _NewDepartment;
        public string NewDepartment
        {
            get { return _NewDepartment; }
            set { _NewDepartment = value; }
        }

        private string _NewSalary;
        public string NewSalary
        {
            get { return _NewSalary; }
            set { _NewSalary = value; }
        }
        private string _EdgetZiwuwrDate;
        public string EdgetZiwuwrDate
        {
            get { return _EdgetZiwuwrDate; }
            set { _EdgetZiwuwrDate = value; }
        }
        private string _AssuredBossName;
        public string AssuredBossName
        {
            get { return _AssuredBossName; }
            set { _AssuredBossName = value; }
        }
        private string _AssuredHRName;
        public string AssuredHRName
        {
            get { return _AssuredHRName; }
            set { _AssuredHRName = value; }
        }
        #endregion
        #region methods
        /// <summary>
        /// Null or empty input returns an empty string. Otherwise the text is parsed with the
        /// current culture, written as MM/dd/yyyy (for example "03/05/2020") and converted by
        /// DateConverter.ConvertToEthiopian2; unparseable text throws from Convert.ToDateTime.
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
        public EmployeeEdgetZiwuwurForLetter GetEmployeeEdgetZiwuwurForLetter(int employeeId)
        {
            DataTable dtEdgetZiwuwur = new DataTable();

            EdgetZiwuwurController edgetZiwuwurService = new EdgetZiwuwurController();
            AgelglotZerfController zService = new AgelglotZerfController();
            dtEdgetZiwuwur= edgetZiwuwurService.LoadEEdgetZiwuwurListReportForLetter(employeeId);
           EmployeeEdgetZiwuwurForLetter edgetZiwuwr = new EmployeeEdgetZiwuwurForLetter();
            // When the controller finds no row, the returned object still exists but every
            // property is null, so the caller gets a blank letter rather than an exception.
            if (dtEdgetZiwuwur.Rows.Count > 0)
            {
                edgetZiwuwr.EmployeeName = dtEdgetZiwuwur.Rows[0].ItemArray[1].ToString();
                // Only the exact text "1" selects the first label. Any other value, including an
                // empty cell from DBNull, falls to the second.
                if (dtEdgetZiwuwur.Rows[0].ItemArray[2].ToString() == "1")
                    edgetZiwuwr.ChangeType = "እድገት";
                else
                    edgetZiwuwr.ChangeType = "ዝውውር";
                edgetZiwuwr.OldDepartment = dtEdgetZiwuwur.Rows[0].ItemArray[3].ToString();
                edgetZiwuwr.NewDepartment = dtEdgetZiwuwur.Rows[0].ItemArray[4].ToString();
                edgetZiwuwr.NewSalary = dtEdgetZiwuwur.Rows[0].ItemArray[5].ToString();
                edgetZiwuwr.EdgetZiwuwrDate = ChangeToEthiopian(dtEdgetZiwuwur.Rows[0].ItemArray[6].ToString());
                // Column 7 feeds the HR name and column 8 the boss name, the reverse of the order
                // in which the properties are declared.
                edgetZiwuwr.AssuredHRName = dtEdgetZiwuwur.Rows[0].ItemArray[7].ToString();
                edgetZiwuwr.AssuredBossName = dtEdgetZiwuwur.Rows[0].ItemArray[8].ToString();
            }
                 return edgetZiwuwr;

        }
    }
}
