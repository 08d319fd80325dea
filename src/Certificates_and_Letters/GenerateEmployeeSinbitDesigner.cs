using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The dismissal letter of one staff member; its row (the staff member's latest case) comes from EmployeeSMETForLetter.GetEmployeeSinbetForLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateEmployeeSinbitDesigner : LetterDesigner
    {
        public GenerateEmployeeSinbitDesigner()
            : base("GenerateEmployeeSinbitDesigner", "የስንብት ደብዳቤ", typeof(EmployeeSMETForLetter), "GetEmployeeSinbetForLetter",
                new[] { "employeeId", "employeeName", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeName",
                    "=\"ከ \" + Fields.StartDate + \" ጀምሮ ከሥራ መሰናበትዎን እናሳውቃለን።\"",
                    "=\"ምክንያቱ፦ \" + Fields.ReasonForEgedaAndSnbet" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" })
        {
        }
    }
}
