/*
 * Sets up the land-holding list report through ListReportDesigner.InitializeComponent in its
 * constructor.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Land holdings (YizotaBotawichListReport): rows from YizotaBotawochListReport.GetHouseListReports.</summary>
    public class YizotaBotawochListReportDesigner : ListReportDesigner
    {
        public YizotaBotawochListReportDesigner()
        {
            // Three parameters mean no department header line, and startDate and endDate reach the
            // loader as strings; seven columns at 1.2 inches each make 8.4 inches.
            InitializeComponent("የይዞታ ቦታዎች ዝርዝር", typeof(ZENNORIA.ReportCode.AssetReortCodes.YizotaBotawochListReport), "GetHouseListReports", "startDate endDate reportDate", "startDate endDate",
                "የይዞታ አይነት", "YizotaType", "ስፋት (ካሬ ሜትር)", "AreaInCM", "አድራሻ", "Location", "የተያዘበት ቀን", "OwningDate", "መግለጫ", "Description", "ንብረት ክፍል", "StoreKeeperName", "የተመዘገበበት ቀን", "RegistrationDate");
        }
    }
}
