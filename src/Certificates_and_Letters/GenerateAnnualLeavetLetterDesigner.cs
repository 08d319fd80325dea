using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The annual-leave letter of one employee (his latest leave HR carried out); its row comes from
    /// EmployeeAnnualLeaveLetter.GetEmployeeAnnualLeaveLetter with the employeeId report parameter.
    /// </summary>
    public class GenerateAnnualLeavetLetterDesigner : LetterDesigner
    {
        public GenerateAnnualLeavetLetterDesigner()
            : base("GenerateAnnualLeavetLetterDesigner", "የዓመት እረፍት ደብዳቤ", typeof(EmployeeAnnualLeaveLetter), "GetEmployeeAnnualLeaveLetter",
                new[] { "employeeId", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeName",
                    "=\"ከ \" + Fields.StaritngDate + \" እስከ \" + Fields.ReturningDate + \" ድረስ የ \" + Fields.NumberOfDays + \" ቀናት የዓመት እረፍት ተፈቅዶልዎታል።\"",
                    "=\"ቀሪ የእረፍት ቀናት፦ \" + Fields.NumburOfRemaingDays" },
                new[] { "= Fields.AssuredHRName", "= Fields.AssuredBossName" }, "የሰው ሃብት ባለሙያ                    አስተዳደር ሃላፊ")
        {
        }
    }
}
