/*
 * Sets up the pension list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Retired staff (status 5 of AgelgayList): rows from PensionListReport.GetPensionListReport.</summary>
    public class PensionListReportDesigner : ListReportDesigner
    {
        public PensionListReportDesigner()
        {
            // Five parameters give a four-line header that includes departement; departementId is
            // an integer argument; five columns make a 6-inch table.
            InitializeComponent("ጡረታ የወጡ አገልጋዮች", typeof(ZENNORIA.ReportCode.PensionListReport), "GetPensionListReport", "departementId departement startDate endDate ReportDate", "departementId startDate endDate",
                "ስም", "EmployeeName", "የሥራ ዘርፍ", "Department", "ጡረታ የወጡበት ቀን", "LeftDate", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
