using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The suspension letter of one staff member; its row (the staff member's latest case) comes from EmployeeSMETForLetter.GetEmployeeSinbetForLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateEmployeeGiziawiEgedaDesigner : LetterDesigner
    {
        public GenerateEmployeeGiziawiEgedaDesigner()
            : base("GenerateEmployeeGiziawiEgedaDesigner", "የጊዜያዊ እገዳ ደብዳቤ", typeof(EmployeeSMETForLetter), "GetEmployeeSinbetForLetter",
                new[] { "employeeId", "employeeName", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeName",
                    "=\"ከ \" + Fields.StartDate + \" እስከ \" + Fields.ReturnDateForEgeda + \" ድረስ ከሥራ በጊዜያዊነት መታገድዎን እናሳውቃለን።\"",
                    "=\"ምክንያቱ፦ \" + Fields.ReasonForEgedaAndSnbet" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" })
        {
        }
    }
}
