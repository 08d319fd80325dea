/*
 * Configures the house list for one type through the shared ListReportDesigner setup, with seven
 * columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Houses of one type (AssetListReport; typeId 0: all types): rows from HouseListReports.GetHouseListReports.</summary>
    public class HouseListReportDesigner : ListReportDesigner
    {
        public HouseListReportDesigner()
        {
            // typeId is in both name lists, so the summary's 0 for all types reaches the data
            // method; TypeName stays in the first list only.
            InitializeComponent("የቤቶች ዝርዝር", typeof(ZENNORIA.ReportCode.HouseListReports), "GetHouseListReports", "typeId TypeName startDate endDate reportDate", "typeId startDate endDate",
                "የቤት አይነት", "HouseType", "የቤት ኮድ", "HouseCode", "ሁኔታ", "QualityStatus", "ስፋት (ካሬ ሜትር)", "AreaInCareMeter", "አድራሻ", "Location", "ንብረት ክፍል", "StoreKeeperName", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
