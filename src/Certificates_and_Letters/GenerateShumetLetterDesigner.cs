using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The appointment letter of one appointment; its row comes from ShumetShiretLetter.GetShumetShiretLetter with the
    /// shumetId report parameter.
    /// </summary>
    public class GenerateShumetLetterDesigner : LetterDesigner
    {
        public GenerateShumetLetterDesigner()
            : base("GenerateShumetLetterDesigner", "የሹመት ደብዳቤ", typeof(ShumetShiretLetter), "GetShumetShiretLetter",
                new[] { "shumetId", "reportDate" },
                new[] {
                    "=\"ለ \" + Fields.AgelgayName",
                    "=\"ከ \" + Fields.StartDate + \" ጀምሮ \" + Fields.ShumetType + \" ሆነው መሾምዎን እናሳውቃለን።\"",
                    "=\"የሹመቱ ማብቂያ፦ \" + Fields.EndDate" },
                new[] { "= Fields.BossName" }, "አስተዳደር ሃላፊ")
        {
        }
    }
}
