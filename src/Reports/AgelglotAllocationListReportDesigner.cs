/*
 * Configures the service-allocation list through the shared ListReportDesigner setup, with seven
 * columns ending in the registration date.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Service allocations (AgelglotAllocationListReport; medibId 0: every service): rows from AgelglotAllocationListReport.GetAllocationListReport.</summary>
    public class AgelglotAllocationListReportDesigner : ListReportDesigner
    {
        public AgelglotAllocationListReportDesigner()
        {
            // medibId is in both name lists, so the summary's 0 for every service reaches the data
            // method; medibName and reportDate appear in the first list only.
            InitializeComponent("የአገልግሎት ምደባ ዝርዝር", typeof(ZENNORIA.ReportCode.AgelglotAllocationListReport), "GetAllocationListReport", "medibId medibName startDate endDate reportDate", "medibId startDate endDate",
                "አገልጋይ", "AgelgayName", "የምድብ አይነት", "AgelglotMidbType", "አገልግሎት", "AgelglotMidboch", "ድርሻ", "AgelglotDirsha", "ከ", "StartDate", "እስከ", "EndDate", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
