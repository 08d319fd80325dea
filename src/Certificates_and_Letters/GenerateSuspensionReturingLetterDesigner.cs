using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The letter lifting one suspension; its row comes from EmployeeEgedaReturnLetter.GetEmployeeEgedaReturnLetter with the smetID report parameter (the suspension case).
    /// </summary>
    public class GenerateSuspensionReturingLetterDesigner : LetterDesigner
    {
        public GenerateSuspensionReturingLetterDesigner()
            : base("GenerateSuspensionReturingLetterDesigner", "ከእገዳ የመመለሻ ደብዳቤ", typeof(EmployeeEgedaReturnLetter), "GetEmployeeEgedaReturnLetter",
                new[] { "smetID", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.EmployeeFullName",
                    "=\"ከ \" + Fields.StartDate + \" እስከ \" + Fields.EndDate + \" ድረስ በ \" + Fields.Reason + \" ምክንያት የተጣለብዎ እገዳ ተነስቷል።\"",
                    "=\"ወደ \" + Fields.Department + \" የሥራ ዘርፍ ተመልሰው ሥራዎን እንዲቀጥሉ እናሳውቃለን።\"" },
                new[] { "= Fields.BossName" })
        {
        }
    }
}
