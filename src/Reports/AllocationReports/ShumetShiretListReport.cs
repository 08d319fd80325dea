namespace ZENNORIA.Reports.AllocationReports
{
    /// <summary>Appointments of one type (ShumetShiret; typeId 0: all): rows from the ReportCode class of the same name, ShumetShiretListReport.GetShumetShiretListReport.</summary>
    public class ShumetShiretListReport : ListReportDesigner
    {
        public ShumetShiretListReport()
        {
            InitializeComponent("የሹመት ዝርዝር", typeof(ZENNORIA.ReportCode.AllocationReportCodes.ShumetShiretListReport), "GetShumetShiretListReport", "typeId startDate endDate reportDate", "typeId startDate endDate",
                "ሹመት", "ShumetType", "ተሿሚ", "AgelgayName", "ከ", "StartDate", "እስከ", "EndDate", "የሾሙት", "BossName", "ስልክ", "Phone");
        }
    }
}
