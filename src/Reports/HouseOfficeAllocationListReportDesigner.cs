/*
 * Sets up the office and house allocation list report through
 * ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports
{
    /// <summary>Office and house allocations (HouseAllocationListReport; typeId 0: both): rows from HouseOfficeAllocationListReport.GetHouseOfficeAllocationListReport.</summary>
    public class HouseOfficeAllocationListReportDesigner : ListReportDesigner
    {
        public HouseOfficeAllocationListReportDesigner()
        {
            // Five parameters put medibName on the second header line, making four lines and a
            // 1.2-inch header; typeId goes to the loader as an integer; five columns make 6
            // inches.
            InitializeComponent("የቢሮና የቤት ምደባ ዝርዝር", typeof(ZENNORIA.ReportCode.HouseOfficeAllocationListReport), "GetHouseOfficeAllocationListReport", "typeId medibName startDate endDate reportDate", "typeId startDate endDate",
                "አገልጋይ", "AgelgayName", "የምደባ አይነት", "AllocationType", "የቤት ኮድ", "HouseCode", "አድራሻ", "HouseLocation", "የተመደበበት ቀን", "AllocationDate");
        }
    }
}
