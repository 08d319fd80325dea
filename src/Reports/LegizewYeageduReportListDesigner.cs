/*
 * Sets up the suspended-staff list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Staff suspended for a time (status 3 of AgelgayList): rows from LegizewYetageduListReport.GetLegizewYetageduListReport.</summary>
    public class LegizewYeageduReportListDesigner : ListReportDesigner
    {
        public LegizewYeageduReportListDesigner()
        {
            // The header shows departement, the from and to dates and ReportDate from the five
            // parameters; departementId is an integer, so the loader gets an int and two strings;
            // eight columns make 9.6 inches.
            InitializeComponent("ለጊዜው የታገዱ አገልጋዮች", typeof(ZENNORIA.ReportCode.LegizewYetageduListReport), "GetLegizewYetageduListReport", "departementId departement startDate endDate ReportDate", "departementId startDate endDate",
                "ስም", "EmployeeName", "የሥራ ዘርፍ", "Department", "የታገዱበት ቀን", "SusPendedDate", "ከ", "StartDate", "የሚመለሱበት ቀን", "ReturningDate", "ምክንያት", "ReasonForSuspension", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
