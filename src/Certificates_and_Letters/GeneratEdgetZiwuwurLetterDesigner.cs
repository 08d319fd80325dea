using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The promotion or transfer letter of one staff member; its row comes from EmployeeEdgetZiwuwurForLetter.GetEmployeeEdgetZiwuwurForLetter with the employeeId report parameter.
    /// </summary>
    public class GeneratEdgetZiwuwurLetterDesigner : LetterDesigner
    {
        public GeneratEdgetZiwuwurLetterDesigner()
            : base("GeneratEdgetZiwuwurLetterDesigner", "የእድገት/የዝውውር ደብዳቤ", typeof(EmployeeEdgetZiwuwurForLetter), "GetEmployeeEdgetZiwuwurForLetter",
                new[] { "employeeId", "employeeName", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeName",
                    "=\"ጉዳዩ፦ \" + Fields.ChangeType",
                    "=\"ከ \" + Fields.EdgetZiwuwrDate + \" ጀምሮ ከ \" + Fields.OldDepartment + \" ወደ \" + Fields.NewDepartment + \" የሥራ ዘርፍ \" + Fields.ChangeType + \" ማግኘትዎን እናሳውቃለን።\"",
                    "=\"ወርሃዊ ደመወዝ፦ \" + Fields.NewSalary + \" ብር\"" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" })
        {
        }
    }
}
