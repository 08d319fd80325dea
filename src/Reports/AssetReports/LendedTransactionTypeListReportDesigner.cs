/*
 * Lists lent item transactions with only the shared transaction columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Items lent (transactionId 1).</summary>
    public class LendedTransactionTypeListReportDesigner : TransactionTypeListReportDesigner
    {
        /// <summary>
        /// Only the title is passed, so moreColumns is empty.
        /// </summary>
        public LendedTransactionTypeListReportDesigner()
            : base("በውሰት የተሰጡ ቁሳቁሶች ዝርዝር")
        {
        }
    }
}
