using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The retirement letter of one staff member; its row (the staff member's latest case) comes from EmployeeSMETForLetter.GetEmployeeSinbetForLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateEmployeeTuretaDesigner : LetterDesigner
    {
        public GenerateEmployeeTuretaDesigner()
            : base("GenerateEmployeeTuretaDesigner", "የጡረታ ደብዳቤ", typeof(EmployeeSMETForLetter), "GetEmployeeSinbetForLetter",
                new[] { "employeeId", "employeeName", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeName",
                    "=\"ከ \" + Fields.StartDate + \" ጀምሮ በጡረታ ከሥራ መገለልዎን እናሳውቃለን።\"",
                    "ላበረከቱት አገልግሎት እናመሰግናለን።" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" })
        {
        }
    }
}
