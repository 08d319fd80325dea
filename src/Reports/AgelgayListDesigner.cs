/*
 * Configures the list of staff at work through the shared ListReportDesigner setup, with four
 * columns.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Staff at work (status 1 of AgelgayList): rows from EmployeeDetailReportsList.GetEmployeeDtailList.</summary>
    public class AgelgayListDesigner : ListReportDesigner
    {
        public AgelgayListDesigner()
        {
            // departement and reportDate sit only in the first name list; the second repeats
            // departementId, startDate and lastDate.
            InitializeComponent("ስራ ገበታቸው ላይ የሚገኙ አገልጋዮች", typeof(ZENNORIA.ReportCode.EmployeeDetailReportsList), "GetEmployeeDtailList", "departementId departement startDate lastDate reportDate", "departementId startDate lastDate",
                "ስም", "EmployeeName", "የተቀጠሩበት ቀን", "RecurimentDate", "ደመወዝ", "Salary", "የሥራ ዘርፍ", "Department");
        }
    }
}
