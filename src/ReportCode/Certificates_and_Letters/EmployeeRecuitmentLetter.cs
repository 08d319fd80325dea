/*
 * Holds the values printed on an employee recruitment letter. GetEmployeeRecuitmentLetter fills
 * them from a single row that AgelgayInformationController loads for the given employee Id, and it
 * converts the date to the Ethiopian calendar.
 */
using System;
using System.Web;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationControllers.HumanResourceControllers;
using System.Data;

namespace ZENNORIA.ReportCode.Certificates_and_Letters
{
    public class EmployeeRecuitmentLetter
    {
        public string EmployeeName { get; set; }

        public string RecurimentDate { get; set; }

        public string Salary { get; set; }

        public string Department { get; set; }

        public string BossName { get; set; }

        public string HRName { get; set; }

        /// <summary>
        /// Same conversion as the page helper: null or empty gives "". Otherwise it parses with the
        /// current culture and formats as MM/dd/yyyy for ConvertToEthiopian2.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }


            ZENNORIA.Supporting_Tools.DateConverter BDateConverter = new ZENNORIA.Supporting_Tools.DateConverter();

            string ConvertToString = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
            return BDateConverter.ConvertToEthiopian2(ConvertToString);


        }

        /// <summary>
        /// Returns a new instance, not this one. When no row is found, every property of the result
        /// stays null.
        /// </summary>
        public EmployeeRecuitmentLetter GetEmployeeRecuitmentLetter(int employeeId)
        {
            EmployeeRecuitmentLetter EmployeeRecuitmentLetter = new EmployeeRecuitmentLetter();

            ZENNORIA.RegistrationControllers.HumanResourceControllers.AgelgayInformationController AgelgayInformationController = new RegistrationControllers.HumanResourceControllers.AgelgayInformationController();
            DataTable employeInformation = AgelgayInformationController.LoadEmployeInformationForRecitmentLetter(employeeId);

            if (employeInformation.Rows.Count > 0)
            {
                EmployeeRecuitmentLetter.EmployeeName = employeInformation.Rows[0].ItemArray[1].ToString();

                // The test is made on column 1, the name, but the value converted is column 2. The
                // date stays null when the name is empty.
                if (employeInformation.Rows[0].ItemArray[1].ToString() != "")
                    EmployeeRecuitmentLetter.RecurimentDate = ChangeToEthiopian(employeInformation.Rows[0].ItemArray[2].ToString());

                EmployeeRecuitmentLetter.Department = employeInformation.Rows[0].ItemArray[3].ToString();
                EmployeeRecuitmentLetter.Salary = employeInformation.Rows[0].ItemArray[4].ToString();
                EmployeeRecuitmentLetter.HRName = employeInformation.Rows[0].ItemArray[5].ToString();
                EmployeeRecuitmentLetter.BossName = employeInformation.Rows[0].ItemArray[6].ToString();

            }
            return EmployeeRecuitmentLetter;


        }

    }
}
