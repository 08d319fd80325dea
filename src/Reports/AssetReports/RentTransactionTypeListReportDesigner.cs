/*
 * Lists rented item transactions with only the shared transaction columns.
 */
namespace ZENNORIA.Reports.AssetReports
{
    /// <summary>Items rented out (transactionId 3).</summary>
    public class RentTransactionTypeListReportDesigner : TransactionTypeListReportDesigner
    {
        /// <summary>
        /// Only the title is passed, so moreColumns is empty.
        /// </summary>
        public RentTransactionTypeListReportDesigner()
            : base("የተከራዩ ቁሳቁሶች ዝርዝር")
        {
        }
    }
}
