/*
 * Builds lists of row objects for HR and registration reports. Each Get method takes
 * Ethiopian-calendar start and end dates, turns them into Gregorian DateTime values through
 * DateConverter and an en-US parser, asks HRReportsController for a DataTable in that range, and
 * copies each row into a new instance of its own class by fixed column position. Date columns in
 * the results are turned back into Ethiopian text by each class's ChangeToEthiopian helper, which
 * returns an empty string for an empty cell. The classes share no state, and each Get call builds
 * and returns a fresh list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using ZENNORIA.RegistrationController;
using ZENNORIA.Supporting_Tools;
using ZENNORIA.RegistrationControllers;
using ZENNORIA.Report;

namespace ZENNORIA.ReportCode
{
    /// <summary>
    /// One row of the list built by GetYetesenabetuAgelgayochReportList, with every value held as a
    /// string; the Get method is called on an instance and returns new instances, one per table
    /// row.
    /// </summary>
    public class YetesenabetuAgelgayochReportList
    {
        private string _EmployeeName;
        private string _Department;
        private string _LeftDate;
        private string _ReasonForLeft;
        private string _AssuredBossName;
        private string _AssuredHRName;


        public string EmployeeName
        {
            get
            {
                return _EmployeeName;
            }

            set
            {
                _EmployeeName = value;
            }
        }

        public string Department
        {
            get
            {
                return _Department;
            }

            set
            {
                _Department = value;
            }
        }

        public string LeftDate
        {
            get
            {
                return _LeftDate;
            }

            set
            {
                _LeftDate = value;
            }
        }

        public string ReasonForLeft
        {
            get
            {
                return _ReasonForLeft;
            }

            set
            {
                _ReasonForLeft = value;
            }
        }

        public string AssuredBossName
        {
            get
            {
                return _AssuredBossName;
            }

            set
            {
                _AssuredBossName = value;
            }
        }

        public string AssuredHRName
        {
            get
            {
                return _AssuredHRName;
            }

            set
            {
                _AssuredHRName = value;
            }
        }

        /// <summary>
        /// Turns Gregorian date text into Ethiopian text. Null or empty input gives an empty
        /// string. Otherwise the text is parsed by Convert.ToDateTime under the server's current
        /// culture, written again month first, and handed to ConvertToEthiopian2. Text that cannot
        /// be parsed makes Convert.ToDateTime throw, and nothing here catches it. Cell text from a
        /// DBNull value is empty, so a missing date yields an empty string rather than an error.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            else
            {
                DateConverter shareHouseCont = new DateConverter();
                // For a cell read as 5 March 2015 this gives 03/05/2015 when the culture's date
                // separator is a slash, since a slash in a custom format stands for that
                // separator.
                String WorkStartDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return shareHouseCont.ConvertToEthiopian2(WorkStartDate);
            }
        }

        /// <summary>
        /// A departementId of 0 means every department and picks the controller overload without a
        /// department; any other value is passed to the department overload. startDate and endDate
        /// must be Ethiopian date text that ConvertToGregorian accepts.
        /// </summary>
        public List<YetesenabetuAgelgayochReportList> GetYetesenabetuAgelgayochReportList(int departementId, string startDate, string endDate)
        {
            List<YetesenabetuAgelgayochReportList> reportList = new List<YetesenabetuAgelgayochReportList>();
            YetesenabetuAgelgayochReportList list;
            // This local is named Convert and hides System.Convert inside the method, which is why
            // the parsing calls below spell out System.Convert.
            DateConverter Convert = new DateConverter();
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);
            // The Ethiopian bounds are turned into Gregorian text and parsed here with the
            // en-US format made above, as in the two methods below, so the text reads month
            // first on any server culture.
            DateTime firstDate = System.Convert.ToDateTime(DateTime.Parse(Convert.ConvertToGregorian(startDate), format).ToString());
            // DateTime.Parse already yields a DateTime; it is written out with the current
            // culture's default format and read back by System.Convert.ToDateTime under that same
            // culture before use.
            DateTime secondDate = System.Convert.ToDateTime(DateTime.Parse(Convert.ConvertToGregorian(endDate), format).ToString());

            DataTable rep;
            HRReportsController hrReportsController = new HRReportsController();
            // Zero selects the all-departments query; both branches then read the table by the
            // same column positions.
            if (departementId == 0)
            {
                rep = hrReportsController.LoadYetesenabetuAgelgayochList(firstDate, secondDate);
                for (int i = 0; i < rep.Rows.Count; i++)
                {
                    list = new YetesenabetuAgelgayochReportList();
                    list.EmployeeName = rep.Rows[i].ItemArray[0].ToString();
                    list.Department = rep.Rows[i].ItemArray[1].ToString();
                    // Column 2 holds the leaving date, shown in Ethiopian form; an empty cell
                    // stays empty.
                    list.LeftDate = ChangeToEthiopian(rep.Rows[i].ItemArray[2].ToString());
                    list.ReasonForLeft = rep.Rows[i].ItemArray[3].ToString();
                    // Column 5 goes to AssuredBossName and column 4 to AssuredHRName, so the
                    // property order differs from the column order; the department branch below
                    // keeps the same mapping.
                    list.AssuredBossName = rep.Rows[i].ItemArray[5].ToString();
                    list.AssuredHRName = rep.Rows[i].ItemArray[4].ToString();
                    reportList.Add(list);
                }
            }
            else
            {
                // Same column mapping as above, with the department id added to the query.
                rep = hrReportsController.LoadYetesenabetuAgelgayochList(departementId, firstDate, secondDate);

                for (int i = 0; i < rep.Rows.Count; i++)
                {
                    list = new YetesenabetuAgelgayochReportList();
                    list.EmployeeName = rep.Rows[i].ItemArray[0].ToString();
                    list.Department = rep.Rows[i].ItemArray[1].ToString();
                    list.LeftDate = ChangeToEthiopian(rep.Rows[i].ItemArray[2].ToString());
                    list.ReasonForLeft = rep.Rows[i].ItemArray[3].ToString();
                    list.AssuredBossName = rep.Rows[i].ItemArray[5].ToString();
                    list.AssuredHRName = rep.Rows[i].ItemArray[4].ToString();
                    reportList.Add(list);
                }
            }
            // With no matching rows the list comes back empty, not null.
            return reportList;
        }
    }


    //Class for the detail of employee 
    public class EmployeeDetailReportsList
    {
        private string _EmployeeName;
        private string _RecurimentDate;
        /// <summary>
        /// The only non-string value among these classes; it is filled from the table's third
        /// column by System.Convert.ToDecimal.
        /// </summary>
        private decimal  _Salary;
        private string _Department;

        public string EmployeeName
        {
            get
            {
                return _EmployeeName;
            }

            set
            {
                _EmployeeName = value;
            }
        }

        public string RecurimentDate
        {
            get
            {
                return _RecurimentDate;
            }

            set
            {
                _RecurimentDate = value;
            }
        }

        public decimal Salary
        {
            get
            {
                return _Salary;
            }

            set
            {
                _Salary = value;
            }
        }

        public string Department
        {
            get
            {
                return _Department;
            }

            set
            {
                _Department = value;
            }
        }

        /// <summary>
        /// Same conversion as in YetesenabetuAgelgayochReportList: empty text gives empty output,
        /// and unparseable text throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            else
            {
                DateConverter shareHouseCont = new DateConverter();
                String WorkStartDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return shareHouseCont.ConvertToEthiopian2(WorkStartDate);
            }
        }

        /// <summary>
        /// Same date handling and department rule as GetYetesenabetuAgelgayochReportList. A
        /// departementId of 0 goes to LoadEmploryeeListReportWithTme, and any other id goes to
        /// LoadEmploryeeListReportWithDepartment. Both queries are read by the same four column
        /// positions.
        /// </summary>
        public List<EmployeeDetailReportsList> GetEmployeeDtailList(int departementId, string startDate, string lastDate)
        {
            List<EmployeeDetailReportsList> reportList = new List<EmployeeDetailReportsList>();
            EmployeeDetailReportsList list;
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);
            DateConverter ConvertFromEth = new DateConverter();
            HRReportsController hrReportsController = new HRReportsController();
            // The Ethiopian bounds become Gregorian text parsed with the en-US format, then
            // round-trip through current-culture text as in the method above.
            DateTime strFirstdate = System.Convert.ToDateTime(DateTime.Parse(ConvertFromEth.ConvertToGregorian(startDate), format).ToString());
            DateTime strSecondDate = System.Convert.ToDateTime(DateTime.Parse(ConvertFromEth.ConvertToGregorian(lastDate), format).ToString());
            DataTable rep;
            if (departementId == 0)
            {
                rep = hrReportsController.LoadEmploryeeListReportWithTme(strFirstdate, strSecondDate);
                for (int i = 0; i < rep.Rows.Count; i++)
                {
                    list = new EmployeeDetailReportsList();
                    list.EmployeeName = rep.Rows[i].ItemArray[0].ToString();
                    list.RecurimentDate = ChangeToEthiopian(rep.Rows[i].ItemArray[1].ToString());
                    // The salary cell is turned to text and then parsed under the current culture.
                    // An empty cell, which is what DBNull gives, makes System.Convert.ToDecimal
                    // throw FormatException and ends the whole list build.
                    list.Salary = System.Convert.ToDecimal(rep.Rows[i].ItemArray[2].ToString());
                    list.Department = rep.Rows[i].ItemArray[3].ToString();

                    reportList.Add(list);
                }
            }
            else
            {
                AgelglotZerfController Zerfcontroler = new AgelglotZerfController();
                rep = hrReportsController.LoadEmploryeeListReportWithDepartment(departementId, strFirstdate, strSecondDate);
                for (int i = 0; i < rep.Rows.Count; i++)
                {
                    list = new EmployeeDetailReportsList();
                    list.EmployeeName = rep.Rows[i].ItemArray[0].ToString();
                    list.RecurimentDate = ChangeToEthiopian(rep.Rows[i].ItemArray[1].ToString());
                    list.Salary = System.Convert.ToDecimal(rep.Rows[i].ItemArray[2].ToString());
                    list.Department = rep.Rows[i].ItemArray[3].ToString();
                    reportList.Add(list);
                }
            }
            return reportList;
        }
    }

    /// <summary>
    /// One row of the list built by GetEletKirstinaListReport, with ten string values. Three of
    /// them are dates turned into Ethiopian text, and Gender holds one of two fixed Amharic labels.
    /// </summary>
    public class EletKirstinaListReport
    {
        private string _FatherName;
        private string _MotherName;
        private string _BabyAlemawiSim;
        private string _BabyBirthDate;
        private string _BabyBaptisimDate;
        private string _BabyKirsinaSim;
        private string _Gender;
        private string _KirstnaAbatEnatSim;
        private string _PristName;
        private string _RegistrationDate;


        public string FatherName
        {
            get
            {
                return _FatherName;
            }

            set
            {
                _FatherName = value;
            }
        }

        public string MotherName
        {
            get
            {
                return _MotherName;
            }

            set
            {
                _MotherName = value;
            }
        }

        public string BabyAlemawiSim
        {
            get
            {
                return _BabyAlemawiSim;
            }

            set
            {
                _BabyAlemawiSim = value;
            }
        }

        public string BabyBirthDate
        {
            get
            {
                return _BabyBirthDate;
            }

            set
            {
                _BabyBirthDate = value;
            }
        }

        public string BabyBaptisimDate
        {
            get
            {
                return _BabyBaptisimDate;
            }

            set
            {
                _BabyBaptisimDate = value;
            }
        }

        public string BabyKirsinaSim
        {
            get
            {
                return _BabyKirsinaSim;
            }

            set
            {
                _BabyKirsinaSim = value;
            }
        }

        public string Gender
        {
            get
            {
                return _Gender;
            }

            set
            {
                _Gender = value;
            }
        }

        public string KirstnaAbatEnatSim
        {
            get
            {
                return _KirstnaAbatEnatSim;
            }

            set
            {
                _KirstnaAbatEnatSim = value;
            }
        }

        public string PristName
        {
            get
            {
                return _PristName;
            }

            set
            {
                _PristName = value;
            }
        }

        public string RegistrationDate
        {
            get
            {
                return _RegistrationDate;
            }

            set
            {
                _RegistrationDate = value;
            }
        }

        /// <summary>
        /// Same conversion as the other two classes: empty text gives an empty string, and
        /// unparseable text throws.
        /// </summary>
        protected string ChangeToEthiopian(string date)
        {
            if (date == null || date.Equals(""))
            {
                return "";
            }
            else
            {
                DateConverter shareHouseCont = new DateConverter();
                String WorkStartDate = String.Format("{0:MM/dd/yyyy}", Convert.ToDateTime(date));
                return shareHouseCont.ConvertToEthiopian2(WorkStartDate);
            }
        }

        /// <summary>
        /// Unlike the other two Get methods, this one takes no department. The range is converted
        /// the same way, and the table from LoadLoadEletKirstinaList is read by positions 0 to 9.
        /// </summary>
        public List<EletKirstinaListReport> GetEletKirstinaListReport(string startDate, string endDate)
        {
            List<EletKirstinaListReport> reportList = new List<EletKirstinaListReport>();
            EletKirstinaListReport list;
            DateConverter Convert = new DateConverter();
            IFormatProvider format = new System.Globalization.CultureInfo("en-US", true);
            HRReportsController hrReportsController = new HRReportsController();
            DateTime firstDate = System.Convert.ToDateTime(DateTime.Parse(Convert.ConvertToGregorian(startDate),format).ToString());
            DateTime secondDate = System.Convert.ToDateTime(DateTime.Parse(Convert.ConvertToGregorian(endDate),format).ToString());

            DataTable rep = hrReportsController.LoadLoadEletKirstinaList(firstDate, secondDate);
            // The loop would already add nothing for an empty table, so this check only skips it;
            // an empty list is returned either way.
            if(rep.Rows.Count >0)
            {
                for (int i = 0; i < rep.Rows.Count; i++)
                {
                    list = new EletKirstinaListReport();
                    list.FatherName = rep.Rows[i].ItemArray[0].ToString();
                    list.MotherName = rep.Rows[i].ItemArray[1].ToString();
                    list.BabyAlemawiSim = rep.Rows[i].ItemArray[2].ToString();
                    // Columns 3, 4 and 9 are dates, and each goes through ChangeToEthiopian, so an
                    // empty cell gives an empty string.
                    list.BabyBirthDate = ChangeToEthiopian(rep.Rows[i].ItemArray[3].ToString());
                    list.BabyBaptisimDate = ChangeToEthiopian(rep.Rows[i].ItemArray[4].ToString());
                    list.BabyKirsinaSim = rep.Rows[i].ItemArray[5].ToString();
                    // Only the exact text "0" yields the first label; any other value, including
                    // an empty cell, yields the second.
                    if(rep.Rows[i].ItemArray[6].ToString() == "0")
                        list.Gender = "ሴት";
                    else
                        list.Gender = "ወንድ";                                        
                    list.KirstnaAbatEnatSim = rep.Rows[i].ItemArray[7].ToString();
                    list.PristName = rep.Rows[i].ItemArray[8].ToString();
                    list.RegistrationDate = ChangeToEthiopian(rep.Rows[i].ItemArray[9].ToString());
                    reportList.Add(list);
                }
            }
            return reportList;
        }
    }
}
