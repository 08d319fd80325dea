/*
 * Configures the annual-leave list through the shared ListReportDesigner setup, with eight columns
 * ending in the HR and boss names.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Annual leaves (status 2 of AgelgayList; AmetEreftListReport, which sets no department: all): rows from AnnualLeaveReportsList.GetAnnualLeaveReportsList.</summary>
    public class AnnualLeaveListReportDesigner : ListReportDesigner
    {
        public AnnualLeaveListReportDesigner()
        {
            // lastDate=endDate pairs the second list's lastDate with the first list's endDate,
            // while departement and ReportDate stay in the first list only.
            InitializeComponent("ዓመት እረፍት ላይ ያሉ አገልጋዮች", typeof(ZENNORIA.ReportCode.AnnualLeaveReportsList), "GetAnnualLeaveReportsList", "departementId departement startDate endDate ReportDate", "departementId startDate lastDate=endDate",
                "ስም", "EmployeeName", "የሥራ ዘርፍ", "Department", "የወጡበት ቀን", "LefttDate", "የሚመለሱበት ቀን", "ReturningDate", "ቀሪ ቀናት", "NumburOfRemaingDays", "የጸደቀበት ቀን", "ConfirmationDate", "የሰው ሀብት", "AssuredHRName", "ኃላፊ", "AssuredBossName");
        }
    }
}
