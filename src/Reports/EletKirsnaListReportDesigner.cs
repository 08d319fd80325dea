/*
 * Sets up the baptism list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Child baptisms (EletKirstnaList): rows from EletKirstinaListReport.GetEletKirstinaListReport.</summary>
    public class EletKirsnaListReportDesigner : ListReportDesigner
    {
        public EletKirsnaListReportDesigner()
        {
            // Three parameters give a three-line header, 0.9 inches high; ten column pairs give
            // ten 1.2-inch columns, 12 inches in all, and each returned row fills one body row.
            InitializeComponent("የክርስትና ዝርዝር", typeof(ZENNORIA.ReportCode.EletKirstinaListReport), "GetEletKirstinaListReport", "startDate endDate reportDate", "startDate endDate",
                "አባት", "FatherName", "እናት", "MotherName", "የሕፃኑ ስም", "BabyAlemawiSim", "የክርስትና ስም", "BabyKirsinaSim", "ጾታ", "Gender", "የተወለደበት ቀን", "BabyBirthDate", "የተጠመቀበት ቀን", "BabyBaptisimDate", "የክርስትና አባት/እናት", "KirstnaAbatEnatSim", "ካህን", "PristName", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
