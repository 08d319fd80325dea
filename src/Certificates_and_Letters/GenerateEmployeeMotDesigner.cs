using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The letter on the death of one staff member; its row (the staff member's latest case) comes from EmployeeSMETForLetter.GetEmployeeSinbetForLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateEmployeeMotDesigner : LetterDesigner
    {
        public GenerateEmployeeMotDesigner()
            : base("GenerateEmployeeMotDesigner", "የሞት ማሳወቂያ ደብዳቤ", typeof(EmployeeSMETForLetter), "GetEmployeeSinbetForLetter",
                new[] { "employeeId", "employeeName", "reportDate" },
                new[] {
                    "=\"ጉዳዩ፦ የ \" + Fields.EmployeeName + \" ሞት\"",
                    "=\"አገልጋያችን \" + Fields.EmployeeName + \" በ \" + Fields.StartDate + \" ማረፋቸውን በጥልቅ ሀዘን እናሳውቃለን።\"",
                    "=\"ምክንያቱ፦ \" + Fields.ReasonForEgedaAndSnbet" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" })
        {
        }
    }
}
