using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The marriage certificate of one couple. Its fields are GebchaCertificate's: objectDataSource1 calls
    /// GebchaCertificate.GetGebchaCertificate with the gabchaId report parameter; GabchaRegistration gives the row as
    /// a DataTable (report.DataSource) with the same column names instead.
    /// </summary>
    public class GabchaCertificateDesigner : LetterDesigner
    {
        public GabchaCertificateDesigner()
            : base("GabchaCertificateDesigner", "የጋብቻ የምስክር ወረቀት", typeof(GebchaCertificate), "GetGebchaCertificate",
                new[] { "gabchaId" },
                new[] {
                    "=\"ሙሽራው፦ \" + Fields.MushirawFullName",
                    "=\"ዜግነት፦ \" + Fields.MushirawNationality",
                    "=\"ሙሽሪት፦ \" + Fields.MushiritFullName",
                    "=\"ዜግነት፦ \" + Fields.MushiritNationality",
                    "=\"የጋብቻ ቀን፦ \" + Fields.GabchaDate",
                    "=\"ቤተ ክርስቲያን፦ \" + Fields.ChurchName",
                    "=\"ያጋቡት ካህን፦ \" + Fields.PristName",
                    "=\"የሙሽራው ምስክሮች፦ \" + Fields.NameMushrawWitness1",
                    "= Fields.NameMushrawWitness2",
                    "=\"የሙሽሪት ምስክር፦ \" + Fields.NameMushritWitness1" },
                new[] { "= Fields.PristName" }, "ያጋቡት ካህን", new[] { "= Fields.BridGroomPhoto", "= Fields.BridPhoto" })
        {
        }
    }
}
