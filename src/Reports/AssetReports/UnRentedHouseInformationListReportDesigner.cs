/*
 * Builds the unrented-house list report by passing its title, loader, parameters and columns to
 * ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Houses for rent not rented now (AssetListReport, rent status 2): rows from UnRentedHouseInformationListReport.GetUnRentedHouseInformationListReport.</summary>
    public class UnRentedHouseInformationListReportDesigner : ListReportDesigner
    {
        public UnRentedHouseInformationListReportDesigner()
        {
            // With three parameter names the header has no department line, both loader arguments
            // are strings, and seven columns give an 8.4-inch table.
            InitializeComponent("ያልተከራዩ ቤቶች ዝርዝር", typeof(ZENNORIA.ReportCode.AssetReortCodes.UnRentedHouseInformationListReport), "GetUnRentedHouseInformationListReport", "startDate endDate reportDate", "startDate endDate",
                "የቤት ኮድ", "HouseCode", "ስፋት (ካሬ ሜትር)", "AreaInCareMeter", "ሁኔታ", "HouseCondition", "የቀን ኪራይ", "RentingDailyPrice", "የወር ኪራይ", "RentingMonthlyPrice", "አድራሻ", "Location", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
