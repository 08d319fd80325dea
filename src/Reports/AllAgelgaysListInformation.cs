/*
 * Configures the all-staff list through the shared ListReportDesigner setup, adding a fifth column
 * for each member's status.
 */
namespace ZENNORIA.Reports
{
    /// <summary>All staff (status 0 of AgelgayList), with each one's status: rows from AllEmployeeInformation.GetAllEmployeeInformation.</summary>
    public class AllAgelgaysListInformation : ListReportDesigner
    {
        public AllAgelgaysListInformation()
        {
            // The second list pairs departementId with the first list's departmentId and lastDate
            // with endDate, the names on the right being those of the first list.
            InitializeComponent("የሁሉም አገልጋዮች ዝርዝር", typeof(ZENNORIA.ReportCode.HRReportCodess.AllEmployeeInformation), "GetAllEmployeeInformation", "departmentId departmentName startDate endDate reportDate", "departementId=departmentId startDate lastDate=endDate",
                "ስም", "EmployeeName", "የተቀጠሩበት ቀን", "RecurimentDate", "ደመወዝ", "Salary", "የሥራ ዘርፍ", "Department", "ሁኔታ", "ActivnessStatus");
        }
    }
}
