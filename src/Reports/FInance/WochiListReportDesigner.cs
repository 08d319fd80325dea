/*
 * Sets up the withdrawal list report through ListReportDesigner.InitializeComponent.
 */
namespace ZENNORIA.Reports.FInance
{
    /// <summary>Withdrawals carried out, by reason (WochiListReport; reasonId 0: all): rows from WochListReport.GetWochListReport.</summary>
    public class WochiListReportDesigner : ListReportDesigner
    {
        public WochiListReportDesigner()
        {
            // Five parameters put reasonName on the second header line; reasonId is an integer
            // because it ends in "Id", and the dates are strings; six columns make 7.2 inches.
            InitializeComponent("የወጪዎች ዝርዝር", typeof(ZENNORIA.ReportCode.Finance.WochListReport), "GetWochListReport", "reasonId reasonName startDate endDate reportDate", "reasonId startDate endDate",
                "ምክንያት", "WithdrawalReason", "መጠን", "Amount", "የጠየቀው ፋይናንስ", "RequesterFinanceName", "ያጸደቁት ኃላፊ", "ConfirmerBossName", "ያወጣው ፋይናንስ", "ConfirmerFinanceName", "የወጣበት ቀን", "ConfirmationDate");
        }
    }
}
