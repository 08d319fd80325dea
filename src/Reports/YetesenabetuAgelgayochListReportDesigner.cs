/*
 * Sets up the dismissed or changed staff list report through
 * ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Dismissed staff (status 4 of AgelgayList): rows from YetesenabetuAgelgayochReportList.GetYetesenabetuAgelgayochReportList.</summary>
    public class YetesenabetuAgelgayochListReportDesigner : ListReportDesigner
    {
        public YetesenabetuAgelgayochListReportDesigner()
        {
            // Five parameters give a four-line, 1.2-inch header with departement; departementId is
            // typed integer since it ends in "Id"; six columns make 7.2 inches.
            InitializeComponent("የተሰናበቱ/የተቀየሩ አገልጋዮች", typeof(ZENNORIA.ReportCode.YetesenabetuAgelgayochReportList), "GetYetesenabetuAgelgayochReportList", "departementId departement startDate endDate ReportDate", "departementId startDate endDate",
                "ስም", "EmployeeName", "የሥራ ዘርፍ", "Department", "የለቀቁበት ቀን", "LeftDate", "ምክንያት", "ReasonForLeft", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
