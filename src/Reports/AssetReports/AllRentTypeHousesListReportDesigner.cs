/*
 * Configures the list of every house for rent through the shared ListReportDesigner setup, with
 * eight columns that include both rent prices and the rent status.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Every house for rent (AssetListReport, rent status 0): rows from AllRentTypeHousesInformationListReport.GetAllRentTypeHousesInformationListReport.</summary>
    public class AllRentTypeHousesListReportDesigner : ListReportDesigner
    {
        public AllRentTypeHousesListReportDesigner()
        {
            // Only startDate and endDate go into the second name list; reportDate appears in the
            // first list alone, and RentStatus is the last column.
            InitializeComponent("የኪራይ ቤቶች ዝርዝር", typeof(ZENNORIA.ReportCode.AssetReortCodes.AllRentTypeHousesInformationListReport), "GetAllRentTypeHousesInformationListReport", "startDate endDate reportDate", "startDate endDate",
                "የቤት ኮድ", "HouseCode", "ስፋት (ካሬ ሜትር)", "AreaInCareMeter", "ሁኔታ", "HouseCondition", "የቀን ኪራይ", "RentingDailyPrice", "የወር ኪራይ", "RentingMonthlyPrice", "አድራሻ", "Location", "የተመዘገበበት ቀን", "RegistrationDate", "የኪራይ ሁኔታ", "RentStatus");
        }
    }
}
