/*
 * Lists gifted item transactions with only the shared transaction columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Items given away (transactionId 2).</summary>
    public class GvienTransactionTypeListReportDesigner : TransactionTypeListReportDesigner
    {
        /// <summary>
        /// Only the title is passed, so moreColumns is empty.
        /// </summary>
        public GvienTransactionTypeListReportDesigner()
            : base("በስጦታ የተሰጡ ቁሳቁሶች ዝርዝር")
        {
        }
    }
}
