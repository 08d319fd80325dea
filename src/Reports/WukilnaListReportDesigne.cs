/*
 * Sets up the representation list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Representations (status 7 of AgelgayList; WukilnaListReport, which sets no department: all): rows from WukilnaListReport.GetWukilnalist.</summary>
    public class WukilnaListReportDesigne : ListReportDesigner
    {
        public WukilnaListReportDesigne()
        {
            // Five parameters add a second header line for departement, and departementId reaches
            // the loader as an integer; eight columns make a 9.6-inch table.
            InitializeComponent("የተወከሉ አገልጋዮች", typeof(ZENNORIA.ReportCode.WukilnaListReport), "GetWukilnalist", "departementId departement startDate endDate ReportDate", "departementId startDate endDate",
                "ተወካይ", "TewokayName", "ወካይ", "WokayName", "የሥራ ዘርፍ", "AgelglotZerf", "ምክንያት", "ReasonForRepresentation", "ከ", "StartDate", "እስከ", "EndDate", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
