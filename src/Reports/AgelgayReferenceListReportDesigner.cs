/*
 * Configures the staff reference list through the shared ListReportDesigner setup: one title, one
 * data method, two name lists and seven columns.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Staff members' references (Ethiopian_ReferenceLetterReport): rows from AgelgayReferenceListReport.GetAgelgayReferenceListReport.</summary>
    public class AgelgayReferenceListReportDesigner : ListReportDesigner
    {
        public AgelgayReferenceListReportDesigner()
        {
            // Only startDate and endDate go into the second name list; ReportDate stays in the
            // first alone.
            InitializeComponent("የአገልጋዮች ዋስ/ተያዥ ዝርዝር", typeof(ZENNORIA.ReportCode.AgelgayReferenceListReport), "GetAgelgayReferenceListReport", "startDate endDate ReportDate", "startDate endDate",
                "አገልጋይ", "EmployeeName", "ዋስ", "ReferenceName", "መተዳደሪያ", "ReferenceMetedadria", "ዕድሜ", "ReferenceAge", "ስልክ", "Phone", "አድራሻ", "Address", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
