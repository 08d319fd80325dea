/*
 * Sets up the promotion and transfer list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Promotions and transfers (EdgetnaZiwuwuwrochReport): rows from EdgetZiwuwuwrReportsList.GetEdgetZiwuwuwrList.</summary>
    public class EdgetnaZiwuwuwrochReportDesigner : ListReportDesigner
    {
        public EdgetnaZiwuwuwrochReportDesigner()
        {
            // With only three parameters, the header shows the title, the date range and the
            // report date; seven columns give 8.4 inches.
            InitializeComponent("ዕድገትና ዝውውሮች", typeof(ZENNORIA.ReportCode.EdgetZiwuwuwrReportsList), "GetEdgetZiwuwuwrList", "startDate endDate ReportDate", "startDate endDate",
                "ስም", "EmployeeName", "ዓይነት", "ChangeType", "ከ", "OldDepartment", "ወደ", "NewDepartment", "ቀን", "EdgetZiwuwrDate", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
