/*
 * Lists sold item transactions with only the shared transaction columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Items sold (transactionId 4).</summary>
    public class SoldTransactionTypeListReportDesigner : TransactionTypeListReportDesigner
    {
        /// <summary>
        /// Only the title is passed; moreColumns is empty.
        /// </summary>
        public SoldTransactionTypeListReportDesigner()
            : base("የተሸጡ ቁሳቁሶች ዝርዝር")
        {
        }
    }
}
