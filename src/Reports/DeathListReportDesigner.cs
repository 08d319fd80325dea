/*
 * Sets up the staff-death list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Staff who died (status 6 of AgelgayList): rows from DeathListReport.GetDeathListReport.</summary>
    public class DeathListReportDesigner : ListReportDesigner
    {
        public DeathListReportDesigner()
        {
            // Five parameters add a header line showing departement; departementId ends in "Id",
            // so it is both an integer parameter and an integer argument; six columns make a
            // 7.2-inch table.
            InitializeComponent("በሞት የተለዩ አገልጋዮች", typeof(ZENNORIA.ReportCode.DeathListReport), "GetDeathListReport", "departementId departement startDate endDate ReportDate", "departementId startDate endDate",
                "ስም", "EmployeeName", "የሥራ ዘርፍ", "Department", "ያረፉበት ቀን", "DeathDate", "ምክንያት", "ReasonForDeath", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
