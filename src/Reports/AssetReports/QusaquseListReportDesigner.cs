/*
 * Configures the received-items list through the shared ListReportDesigner setup, with seven
 * columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Received items by type and source (QusaquseListReport; 0: all): rows from QusaquseListReport.GetHouseListReports.</summary>
    public class QusaquseListReportDesigner : ListReportDesigner
    {
        public QusaquseListReportDesigner()
        {
            // The second list pairs sourceName with sourceTypeName and sourceNameId with
            // sourceTypeNameId, the names on the right being those of the first list.
            InitializeComponent("የቁሳቁስ ዝርዝር", typeof(ZENNORIA.ReportCode.AssetReortCodes.QusaquseListReport), "GetHouseListReports", "typeId sourceTypeNameId sourceTypeName startDate endDate reportDate", "typeId sourceName=sourceTypeName sourceNameId=sourceTypeNameId startDate endDate",
                "የቁሳቁስ አይነት", "QuseType", "ምንጭ", "Source", "ኮድ", "QuseCode", "ስም", "QuseName", "ብዛት", "Qantity", "የገባበት ቀን", "RecieptDate", "ንብረት ክፍል", "StoreKeeperName");
        }
    }
}
