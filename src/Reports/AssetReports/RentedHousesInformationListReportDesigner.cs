/*
 * Configures the rented-houses list through the shared ListReportDesigner setup, with nine columns
 * that include the tenant and the confirming boss.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Rented houses (AssetListReport, rent status 1): rows from RentedHouseInformationListReport.GetRentedHouseInformationListReport.</summary>
    public class RentedHousesInformationListReportDesigner : ListReportDesigner
    {
        public RentedHousesInformationListReportDesigner()
        {
            // Only startDate and endDate go into the second name list; reportDate stays in the
            // first, and RentingDate is the last column.
            InitializeComponent("የተከራዩ ቤቶች ዝርዝር", typeof(ZENNORIA.ReportCode.AssetReortCodes.RentedHouseInformationListReport), "GetRentedHouseInformationListReport", "startDate endDate reportDate", "startDate endDate",
                "የቤት ኮድ", "HouseCode", "ስፋት (ካሬ ሜትር)", "AreaInCareMeter", "የቀን ኪራይ", "RentingDailyPrice", "የወር ኪራይ", "RentingMonthlyPrice", "ተከራይ", "CusomerName", "ስልክ", "CusomerPhone", "ንብረት ክፍል", "StoreKeeperName", "ያጸደቁት", "ConfirmedBossName", "የተከራየበት ቀን", "RentingDate");
        }
    }
}
