using ZENNORIA.ReportCode.Certificates_and_Letters;

namespace ZENNORIA.Certificates_and_Letters
{
    /// <summary>
    /// The baptism certificate of one child. Its fields are KirstinaCetificate's: objectDataSource1 calls
    /// KirstinaCetificate.GetKirstinaCetificate with the kirstinaId report parameter; EletKirstinaInformation gives
    /// the row as a DataTable (report.DataSource) with the same column names instead.
    /// </summary>
    public class KirstinaCertificateDesigner : LetterDesigner
    {
        public KirstinaCertificateDesigner()
            : base("KirstinaCertificateDesigner", "የክርስትና የምስክር ወረቀት", typeof(KirstinaCetificate), "GetKirstinaCetificate",
                new[] { "kirstinaId" },
                new[] {
                    "=\"የሕፃኑ/ኗ ስም፦ \" + Fields.Baby_Full_Name",
                    "=\"የክርስትና ስም፦ \" + Fields.Baby_Kirstna_Sim",
                    "=\"ጾታ፦ \" + Fields.Baby_Gender",
                    "=\"የአባት ስም፦ \" + Fields.Father_Full_Name",
                    "=\"የእናት ስም፦ \" + Fields.Mother_Full_Name",
                    "=\"የትውልድ ቀን፦ \" + Fields.Baby_Birth_Date",
                    "=\"የክርስትና ቀን፦ \" + Fields.Baby_Kirstna_Date",
                    "=\"የክርስትና አባት/እናት፦ \" + Fields.Kirstna_Abat_Sim",
                    "=\"ያጠመቁት ካህን፦ \" + Fields.Kirstna_Yanesut_Kahin_Sim",
                    "=\"የተመዘገበበት ቀን፦ \" + Fields.Registration_Date",
                    "=\"መዝጋቢ፦ \" + Fields.HR_NAme" },
                new[] { "= Fields.Boss_Name" }, "አስተዳደር ሃላፊ", new[] { "= Fields.photo" })
        {
        }
    }
}
